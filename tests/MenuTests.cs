/*
 * Walks the menus as a player would, by tapping drawn labels and textures, holding, pressing keys
 * and turning the device. It then checks the drawn GUI, the sounds played, the service actions
 * printed to the captured console, and PlayerPrefs. Most tests start on the main menu, and the
 * intro and back-key tests start on the intro through Play(false). Locks and badges are checked by
 * counting visible textures, so values written to PlayerPrefs before a screen opens decide what it
 * shows. One test points PlayerPrefs at a temporary file so that a second Play reads back what the
 * first saved, and it deletes the file at the end.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroFadesTheLogosShowsTheTitleAndATouchGoesToTheMainMenu()
	{
		Play play = new Play(false);
		// The logos are fully opaque at 1.5 s and about half faded at 3.4 s; the title prompt
		// appears between 3.4 and 5.1 s.
		play.Do("wait 1.5");
		Assert.True(play.Texture("companyLogos_tex").alpha > 0.99f);
		play.Do("wait 1.9");
		Assert.InRange(play.Texture("companyLogos_tex").alpha, 0.3f, 0.7f);
		Assert.False(play.Shows("Touch My Big Muscles!!!"));
		play.Do("wait 1.7");
		Assert.True(play.Shows("Touch My Big Muscles!!!"));
		Assert.True(play.hud.IsOnIntro());
		// A tap at the screen centre leaves the intro and reaches the main menu within a second.
		play.Do("tap 400 240", "wait 1");
		Assert.False(play.hud.IsOnIntro());
		Assert.True(play.Shows("Play"));
		
		// A held touch runs the intro twice as fast, and leaves it as soon as the title shows.
		play = new Play(false);
		// At double speed the 5.1 s intro takes about 2.55 s, so a 2.6 s hold outlasts it.
		play.Do("hold 400 240 2.6");
		Assert.False(play.hud.IsOnIntro());
	}
	
	[Fact]
	public void HoldingTheTitleKamikazeBlowsItUpAfterThreeQuarterSeconds()
	{
		Play play = new Play();
		// A 0.6 s hold, short of the 0.75 s mark, plays only the attack sound; the 1 s hold below
		// also plays the blow-up sound.
		play.Do("hold 400 240 0.6", "wait 1");
		Assert.True(play.Played("attack"));
		Assert.False(play.Played("sound8"));
		
		// With head type 2 worn, the blow-up removes the worn head, leaves two objects named head2
		// in the scene and counts one kamikaze on the stats page.
		Play.Heads.SetHeadType(2);
		play.Do("hold 400 240 1");
		Assert.True(play.Played("sound8"));
		Assert.False(Play.Heads.IsAnyHeadActive());
		Assert.Equal(2, System.Array.FindAll(Object.FindObjectsOfType(typeof(GameObject)), found => found.name == "head2").Length);
		play.Do("wait 1.5", "tap Stats", "wait 1.6");
		Assert.True(play.ShowsPart("\nKamikazes Splattered: 1\n"));
	}
	
	[Fact]
	public void MainMenuOpensTheLevelSelectTheStudioPageAndTheGameNetwork()
	{
		Play play = new Play();
		// More Games and the game network button report their actions as lines in printed.
		play.Do("tap More\\nGames");
		Assert.Contains("[open url] http://www.studio.example/mobile/", play.printed.ToString());
		play.TapTexture("openFeint_tex");
		Assert.Contains("[game network] dashboard opened", play.printed.ToString());
		
		// When the game network is not initialized, the same tap initializes it.
		OpenFeint.initialized = false;
		play.TapTexture("openFeint_tex");
		Assert.True(OpenFeint.initialized);
		
		// For 0.3 s the clicked button swaps its colours; the others keep their pulsing shadow.
		play.Do("tap Play", "wait 0.1");
		// At 0.1 s the tap is inside the 0.3 s swap, so Play's green is 0.15 while Stats stays
		// above 0.5.
		Assert.Equal(0.15f, GUI.drawn.Find(item => item.text == "Play").contentColor.g, 3);
		Assert.True(GUI.drawn.Find(item => item.text == "Stats").contentColor.g > 0.5f);
		play.Do("wait 1.5");
		// After 1.6 s the level select shows level 1 and the challenge page button.
		Assert.True(play.Shows("Endless\nChallenges"));
		Assert.True(play.Shows("1"));
	}
	
	[Fact]
	public void LevelSelectUnlocksTheJungleAfterLevelTwentyAndSwitchesTheTheme()
	{
		Play play = new Play();
		play.Do("tap Play", "wait 1.6");
		// Only level 1 is open on a fresh save, so 19 lock textures are drawn on the desert page.
		Assert.Equal(19, play.Count("lock_tex"));
		Assert.False(play.Shows("To The\nJungle"));
		Assert.Equal("desertBackground_Mat", GameObject.FindGameObjectWithTag("Skybox_bg").renderer.material.name);
		
		// A level 21 value of 1 brings up the jungle button after a short wait. That page shows
		// level 21 with one new badge, swaps the skybox and terrain materials, and switches
		// renderers from the Desert-tagged object to the Jungle-tagged one.
		PlayerPrefs.SetInt("level21", 1);
		play.Do("wait 0.1", "tap To The\\nJungle", "wait 1.6");
		Assert.True(play.Shows("21"));
		Assert.True(play.Shows("To The\nDesert"));
		Assert.Equal(1, play.Count("new_tex"));
		Assert.Equal("jungleBackground_Mat", GameObject.FindGameObjectWithTag("Skybox_bg").renderer.material.name);
		Assert.Equal("jungleTerrain_Mat", GameObject.FindGameObjectWithTag("Terrain").GetComponentInChildren<MeshRenderer>().material.name);
		Assert.False(GameObject.FindGameObjectWithTag("Desert").GetComponentInChildren<Renderer>().enabled);
		Assert.True(GameObject.FindGameObjectWithTag("Jungle").GetComponentInChildren<Renderer>().enabled);
		
		// On the challenge page the first challenge is open and the second is locked, with one
		// lock drawn.
		play.Do("tap Endless\\nChallenges", "wait 1.6");
		Assert.True(play.Shows("Complete\nChaos"));
		Assert.False(play.Shows("Frog\nPunt"));
		Assert.Equal(1, play.Count("lock_tex"));
	}
	
	[Fact]
	public void LevelButtonsShowTheirBadgesAndALockedLevelDoesNotStart()
	{
		Play play = new Play();
		// Saved values pick the badge: 1 new, 4 one bomb, 5 triple bombs, 3 a plain number. With
		// levels 1 to 5 open, 15 locks remain.
		PlayerPrefs.SetInt("level2", 1);
		PlayerPrefs.SetInt("level3", 4);
		PlayerPrefs.SetInt("level4", 5);
		PlayerPrefs.SetInt("level5", 3);
		play.Do("tap Play", "wait 1.6");
		Assert.Equal(1, play.Count("new_tex"));
		Assert.Equal(1, play.Count("seriousBomb_tex"));
		Assert.Equal(1, play.Count("seriousBomb_Triple_tex"));
		Assert.True(play.Shows("5"));
		Assert.Equal(15, play.Count("lock_tex"));
		
		// Tapping a lock leaves the menu in state 0 with no level set.
		play.TapTexture("lock_tex");
		play.Do("wait 1");
		Assert.Equal(0, Play.Main.gameState);
		Assert.Equal(0, play.hud.GetCurrentLevelNum());
		
		// Starting level 2 rewrites its saved value from 1 to 2.
		play.Do("tap 2", "wait 1");
		Assert.Equal(2, play.hud.GetCurrentLevelNum());
		Assert.Equal(2, PlayerPrefs.GetInt("level2"));
	}
	
	[Fact]
	public void InfoPlaysTheCreditsKeepsTheSwitchesOpensTheLinksAndHasTheCheats()
	{
		// The file is attached after each Play is built, so the second Play reads the switches the
		// first one saved.
		string savedData = Path.GetTempFileName();
		Play play = new Play(false);
		PlayerPrefs.UseFile(savedData);
		play.Do("wait 5.1", "tap 400 240", "wait 1", "tap Info", "wait 1.6", "tap Jordan\\nBlake", "tap Casey\\nMorgan");
		// The two credit names play the same sound at pitches 1 and 1.1.
		Assert.True(play.Played("sound4", 1f));
		Assert.True(play.Played("sound4", 1.1f));
		play.TapTexture("twitter_tex");
		play.TapTexture("facebook_tex");
		Assert.Contains("[open url] http://twitter.com/#!/StudioExample", play.printed.ToString());
		Assert.Contains("[open url] http://www.facebook.com/StudioExample", play.printed.ToString());
		
		play.TapTexture("musicOn_tex");
		play.TapTexture("soundOn_tex");
		Assert.False(Play.Main.musicSource.isPlaying);
		// Clearing the played list first means only a sound from the next tap could count, and
		// with sound off none plays.
		AudioSource.played.Clear();
		play.Do("tap Jordan\\nBlake");
		Assert.False(play.Played("sound4"));
		
		// The switches are read back on the next run.
		play = new Play(false);
		PlayerPrefs.UseFile(savedData);
		play.Do("wait 5.1", "tap 400 240", "wait 1", "tap Info", "wait 1.6");
		Assert.True(play.Texture("musicOff_tex").texture != null);
		Assert.True(play.Texture("soundOff_tex").texture != null);
		
		// Ten taps in the top-left corner set level 40 to 3 and announce the unlock.
		for(int i = 0; i < 10; i++)
		{
			play.Do("tap 5 5");
		}
		Assert.Equal(3, PlayerPrefs.GetInt("level40"));
		Assert.True(play.Shows("Cheat Activated: Levels Unlocked"));
		
		// Ten taps in the top-right corner set level 40 back to 0 and level 1 to 2, while the
		// music switch stays at 1. Twenty more clear the switch to 0, leave level 42 at 2 and
		// announce the lock.
		for(int i = 0; i < 10; i++)
		{
			play.Do("tap 795 5");
		}
		Assert.Equal(0, PlayerPrefs.GetInt("level40"));
		Assert.Equal(2, PlayerPrefs.GetInt("level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("musicOff"));
		for(int i = 0; i < 20; i++)
		{
			play.Do("tap 795 5");
		}
		Assert.Equal(0, PlayerPrefs.GetInt("musicOff"));
		Assert.Equal(2, PlayerPrefs.GetInt("level42"));
		Assert.True(play.Shows("Cheat Activated: Levels Locked"));
		File.Delete(savedData);
	}
	
	[Fact]
	public void HeadShopTriesHeadsAndSendsAnUnpaidPlayerToTheOfferWall()
	{
		Play play = new Play();
		play.Do("tap Heads", "wait 1.6");
		// A fresh save has no gravy and six head locks, and a pack costs 25.
		Assert.True(play.Shows("Head packs cost 25 gravy"));
		Assert.True(play.Shows("Current gravy: 0"));
		Assert.Equal(6, play.Count("lock_tex"));
		
		play.Do("tap Get Free\\nGravy");
		Assert.Contains("[offer wall] opened", play.printed.ToString());
		
		// Tapping a head tries it on and shows its perk, and dehead takes it off.
		play.Do("tap Pumpkin");
		Assert.True(Play.Heads.IsEnemyHeadActive());
		Assert.True(play.Shows("While wearing this head\nYour rage meter cools faster"));
		play.Do("tap dehead");
		Assert.False(Play.Heads.IsAnyHeadActive());
		
		// With no gravy the hero unlock saves nothing, and Back takes the tried head off with a
		// reminder that the pack must be bought.
		play.Do("tap Lame\\nKnight", "tap Unlock\\nHero\\nHeads");
		Assert.Equal(0, PlayerPrefs.GetInt("heroHeadsUnlocked"));
		Assert.True(play.Shows("While wearing this head\nYou can die once and\nStill get a perfect bonus"));
		play.Do("tap Back");
		Assert.False(Play.Heads.IsAnyHeadActive());
		play.Do("wait 0.1");
		Assert.True(play.Shows("To keep your head on you must purchase the head pack"));
	}
	
	[Fact]
	public void HeadShopUnlockSpendsTheGravyAndKeepsTheHead()
	{
		Play play = new Play();
		TapjoyAndroid.SetTapPointsForTests(30);
		play.Do("tap Heads", "wait 1.6");
		Assert.True(play.Shows("Current gravy: 30"));
		// 30 tap points less the 25 pack price leaves 5. The unlock saves 1 under
		// enemyHeadsUnlocked, drops the locks from 6 to 3 and removes the pack's unlock button.
		play.Do("tap Werebull", "tap Unlock\\nEnemy\\nHeads");
		Assert.Equal(1, PlayerPrefs.GetInt("enemyHeadsUnlocked"));
		Assert.True(play.hud.AreAnyHeadsUnlocked());
		Assert.True(play.Shows("Current gravy: 5"));
		Assert.True(play.Shows("Enemy head pack unlocked. Mental winks at you."));
		Assert.Equal(3, play.Count("lock_tex"));
		Assert.False(play.Shows("Unlock\nEnemy\nHeads"));
		
		// 5 gravy does not cover the hero pack, so the spend is not even asked for.
		play.Do("tap Unlock\\nHero\\nHeads");
		Assert.Equal(0, PlayerPrefs.GetInt("heroHeadsUnlocked"));
		Assert.Contains("[offer wall] opened", play.printed.ToString());
		
		play.Do("tap Back");
		// A head from an unlocked pack stays on after Back.
		Assert.True(Play.Heads.IsEnemyHeadActive());
	}
	
	[Fact]
	public void StatsCountTheProgressAndTheScoreModifier()
	{
		Play play = new Play();
		// The counts come out as 3, 2 and 1: 3 and above is completed, 4 and above a bonus, 5
		// perfect, and level 43's 5 adds to none of them. Two bonuses and one perfect give 1.3x.
		PlayerPrefs.SetInt("level1", 5);
		PlayerPrefs.SetInt("level2", 4);
		PlayerPrefs.SetInt("level3", 3);
		PlayerPrefs.SetInt("level43", 5);
		play.Do("tap Stats", "wait 1.6");
		Assert.True(play.ShowsPart("Levels Completed: 3\nBonuses Achieved: 2\nPerfect Bonuses Achieved: 1\n"));
		Assert.True(play.Shows("1.3x"));
		Assert.Equal(1.3f, Play.Player.GetScoreModifier(), 3);
		play.Do("tap Back", "wait 1.6");
		Assert.True(play.Shows("Play"));
	}
	
	[Fact]
	public void BackHomeOrMenuAsksBeforeQuittingOnMenusAndWhenPaused()
	{
		Play play = new Play(false);
		// Escape on the intro opens no quit prompt. On the main menu it does, and Return To Game
		// closes it without a quit request.
		play.Do("wait 5.1", "key Escape");
		Assert.False(play.Shows("Quit\nGame"));
		
		play.Do("tap 400 240", "wait 1", "key Escape", "wait 0.1");
		Assert.True(play.Shows("Are you sure you don't want to\nblow up Sam right now?"));
		play.Do("tap Return\\nTo\\nGame", "wait 0.1");
		Assert.False(play.Shows("Quit\nGame"));
		Assert.False(PlayerLoop.quitRequested);
		
		play.StartLevel(1);
		// In play the Menu key opens no prompt; once paused, Home opens it and Quit Game sets the
		// quit request.
		play.Do("key Menu", "wait 0.1");
		Assert.False(play.Shows("Quit\nGame"));
		play.Do("focus off", "key Home", "wait 1", "tap Quit\\nGame");
		Assert.True(PlayerLoop.quitRequested);
	}
	
	[Fact]
	public void TurningTheDeviceTurnsTheScreenAndTheDashboard()
	{
		Play play = new Play();
		// Each rotation sets both the screen orientation and the game network dashboard
		// orientation to match.
		play.Do("rotate LandscapeRight");
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		Assert.Equal(DeviceOrientation.LandscapeRight, OpenFeint.dashboardOrientation);
		play.Do("rotate LandscapeLeft");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.Equal(DeviceOrientation.LandscapeLeft, OpenFeint.dashboardOrientation);
	}
	
	[Fact]
	public void LosingFocusOnAMenuRefreshesTheGravy()
	{
		Play play = new Play();
		play.Do("tap Heads", "wait 1.6");
		// The new balance shows only after focus is lost, and on a menu that loss keeps state 0
		// instead of pausing.
		TapjoyAndroid.SetTapPointsForTests(12);
		Assert.True(play.Shows("Current gravy: 0"));
		play.Do("focus off");
		Assert.True(play.Shows("Current gravy: 12"));
		Assert.Equal(0, Play.Main.gameState);
	}
}
