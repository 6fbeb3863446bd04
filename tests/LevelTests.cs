/*
 * Starts levels through the level select and checks the in-game HUD, the pause menu, the help
 * pages, the end-of-level banners and the animated meters. StartLevel marks the level open in
 * PlayerPrefs when needed, taps its button and waits a second, so each level's clock is already
 * about 1 s in when a test starts its own waits. Game states seen here are 0 on the menus, 1 while
 * playing and 6 when paused, and Time.timeScale drops to 0 while paused. Visibility checks count
 * only drawn items with alpha above 0.005.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void StartingALevelSetsItUpAndShowsTheInGameHud()
	{
		Play play = new Play();
		play.StartLevel(1);
		Assert.Equal(1, Play.Main.gameState);
		// Level 1 sets a castle distance of 300, drawn as 300m, and starts at the base health of
		// 2, so icons 0 and 1 are lit and icon 2 is not.
		Assert.Equal(300f, BaseObjectScript.theRandomGeneratorScript.GetCastleDistance());
		Assert.Equal(2, Play.Player.GetHealth());
		Assert.True(play.hud.health_icons[1].renderer.enabled);
		Assert.False(play.hud.health_icons[2].renderer.enabled);
		Assert.True(play.hud.objectiveObj_cactus.renderer.enabled);
		Assert.True(play.Shows("300m"));
		Assert.True(play.Shows("0"));
		Assert.True(play.Shows("2"));
		Assert.True(play.Shows("Jump"));
		Assert.True(play.Shows("Attack"));
		Assert.True(play.Shows("Level 1"));
		Assert.True(play.Shows("Bonus Objective: Destroy 2 cacti"));
		
		// Level 1 opens the controls pages 3 s in, even after a hit.
		play.Do("wait 1.5");
		Play.Player.SetHealth(1);
		play.hud.UpdateHealthIcons_JustDamaged();
		// StartLevel already waited 1 s, so at 2.5 s the pages are still closed even though a hit
		// was just shown; at 3.1 s they are open and the game is paused.
		Assert.False(play.hud.IsHelpMenuActive());
		play.Do("wait 0.6");
		Assert.True(play.hud.IsHelpMenuActive());
		Assert.True(Play.Main.IsGamePaused());
	}
	
	[Fact]
	public void ABossLevelHasNoCastleCountsSamsHealthAndSamBarks()
	{
		Play play = new Play();
		play.StartLevel(5);
		// Level 5 uses scoring type 14 and draws a count of 10; no text of digits ending in m, the
		// castle distance format, is drawn at all.
		Assert.Equal(14, play.hud.GetCurrentScoringType());
		Assert.True(play.Shows("Bonus Objective: BLOW UP SAM"));
		Assert.True(play.Shows("10"));
		Assert.False(GUI.drawn.Exists(item => item.text != null && item.text.EndsWith("m") && char.IsDigit(item.text[0])));
		// The boss sound has not played on entry but has by 2.5 s, and level 1's automatic help
		// pages do not open here.
		Assert.False(play.Played("sam_bark"));
		play.Do("wait 1.5");
		Assert.True(play.Played("sam_bark"));
		Assert.False(play.hud.IsHelpMenuActive());
	}
	
	[Fact]
	public void LosingFocusPausesAndThePauseMenuResumesRestartsOrQuits()
	{
		Play play = new Play();
		play.StartLevel(3);
		// One second of pause transition plus margin lands in state 6 with time stopped and the
		// panel listing level, high score, objective and score modifier.
		play.Do("focus off", "wait 1.6");
		Assert.Equal(6, Play.Main.gameState);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(play.Shows("Level: 3"));
		Assert.True(play.Shows("High Score: 0"));
		Assert.True(play.Shows("Objective: Kick Missiles"));
		Assert.True(play.Shows("Score Modifier: 1x"));
		Assert.True(play.Shows("How To\nPlay"));
		Assert.True(play.Shows("Quit"));
		
		// Resume returns to state 1 and restores a time scale of 1.
		play.Do("tap Resume", "wait 0.1");
		Assert.Equal(1, Play.Main.gameState);
		Assert.Equal(1f, Time.timeScale);
		
		// Restart reopens the level in state 1 and shows its bonus objective again; Quit goes back
		// to state 0 and the main menu.
		play.Do("focus off", "wait 1", "tap Restart", "wait 1");
		Assert.Equal(1, Play.Main.gameState);
		Assert.True(play.Shows("Bonus Objective: Kick missiles 8 times"));
		
		play.Do("focus off", "wait 1", "tap Quit", "wait 1.6");
		Assert.Equal(0, Play.Main.gameState);
		Assert.True(play.Shows("Play"));
		
		// Once the castle is hit the level is ending, and it cannot be paused.
		play.StartLevel(1);
		Play.Player.SetCastleHit(true);
		play.Do("focus off");
		Assert.Equal(1, Play.Main.gameState);
	}
	
	[Fact]
	public void HelpPagesRunFromInfoFromThePauseMenuAndFromLevelOne()
	{
		Play play = new Play();
		// Opened from Info, the pages start on the first page with the boss texture and no Prev
		// button.
		play.Do("tap Info", "wait 1.6", "tap How To\\nPlay", "wait 1");
		Assert.True(play.hud.IsHelpMenuActive());
		Assert.True(play.Texture("sam_tex").texture != null);
		Assert.False(play.Shows("Prev"));
		// Six Next taps reach the last page, which lists bonus objectives and has no Next; Prev
		// steps back one page.
		for(int i = 0; i < 6; i++)
		{
			play.Do("tap Next");
		}
		Assert.True(play.ShowsPart("Bonus Objectives:"));
		Assert.False(play.Shows("Next"));
		play.Do("tap Prev");
		Assert.True(play.ShowsPart("Mutant frogs won't hurt you"));
		// Exit returns to wherever the pages were opened from: the info screen here, the pause
		// menu below.
		play.Do("tap Exit", "wait 1");
		Assert.True(play.Shows("Jordan\nBlake"));
		
		play.Do("tap Back", "wait 1.6");
		play.StartLevel(1);
		play.Do("focus off", "wait 1", "tap How To\\nPlay", "wait 1", "tap Exit", "wait 1");
		Assert.True(play.Shows("Resume"));
		
		// Resuming level 1 and waiting 3.1 s opens the pages on their own; two Next taps reach the
		// rage meter page, and Exit goes straight back to play in state 1.
		play.Do("tap Resume", "wait 3.1");
		Assert.True(play.Texture("sam_tex").texture != null);
		play.Do("tap Next", "tap Next");
		Assert.True(play.ShowsPart("Attacking fills up your RAGE METER"));
		play.Do("tap Exit", "wait 0.1");
		Assert.Equal(1, Play.Main.gameState);
		Assert.False(play.hud.IsHelpMenuActive());
	}
	
	[Fact]
	public void WinAndLoseBannersShowAndRestartLevelShowsTheObjectiveAgain()
	{
		Play play = new Play();
		play.StartLevel(3);
		// The number passed picks the banner line, so 1 and 9 give different texts.
		play.hud.ShowWinBanner(1);
		play.Do("wait 0.1");
		Assert.True(play.Shows("Winning!\nWinning!!\nWinning!!!"));
		play.hud.ShowWinBanner(9);
		play.Do("wait 0.1");
		Assert.True(play.Shows("You\nRule!"));
		
		play.Do("wait 7");
		// Seven seconds in, the bonus objective line has faded out; RestartLevel later removes the
		// lose banner and brings the objective back.
		Assert.False(play.Shows("Bonus Objective: Kick missiles 8 times"));
		play.hud.ShowWinBanner(-1);
		play.hud.ShowLoseBanner(2);
		play.Do("wait 0.1");
		Assert.True(play.Shows("You\nTotally\nFailed!"));
		play.hud.RestartLevel();
		play.Do("wait 0.1");
		Assert.False(play.Shows("You\nTotally\nFailed!"));
		Assert.True(play.Shows("Bonus Objective: Kick missiles 8 times"));
		
		// Sam's levels have lines of their own, and levels 1 and 2 never show a lose banner.
		play.Do("focus off", "wait 1", "tap Quit", "wait 1.6");
		play.StartLevel(5);
		play.hud.ShowWinBanner(0);
		play.Do("wait 0.1");
		Assert.True(play.Shows("You Totally Just\nBlew Up Sam!"));
		play.Do("focus off", "wait 1", "tap Quit", "wait 1.6");
		play.StartLevel(1);
		// The same ShowLoseBanner(2) that drew a banner on level 3 draws nothing on level 1.
		play.hud.ShowLoseBanner(2);
		play.Do("wait 0.1");
		Assert.False(play.Shows("You\nTotally\nFailed!"));
	}
	
	[Fact]
	public void HealthRageObjectiveAndDamageIconsAnimate()
	{
		Play play = new Play();
		play.StartLevel(3);
		Play.Player.SetHealth(2);
		// The damage animation runs at the icon whose index equals the new health, here icon 2,
		// which goes dark while the icons below it stay lit.
		play.hud.UpdateHealthIcons_JustDamaged();
		GameObject animator = play.hud.health_icon_animator;
		Assert.True(animator.animation.IsPlaying("health_icon_damaged"));
		Assert.Equal(play.hud.health_icons[2].transform.position.x, animator.transform.position.x);
		Assert.True(animator.GetComponentInChildren<Renderer>().enabled);
		Assert.True(play.hud.health_icons[1].renderer.enabled);
		Assert.False(play.hud.health_icons[2].renderer.enabled);
		play.Do("wait 1.1");
		// The animation's renderer is off again after 1.1 s.
		Assert.False(animator.GetComponentInChildren<Renderer>().enabled);
		
		Play.Player.SetHealth(4);
		// Rising to 4 plays the 1-up animation at icon 3, the new highest, which is lit once the
		// animation ends.
		play.hud.UpdateHealthIcons_JustGainedHealth();
		Assert.True(animator.animation.IsPlaying("health_icon_1up"));
		Assert.Equal(play.hud.health_icons[3].transform.position.x, animator.transform.position.x);
		play.Do("wait 1.1");
		Assert.True(play.hud.health_icons[3].renderer.enabled);
		
		Play.Player.SetRage(0.975f);
		play.hud.UpdateRageMeter();
		// 0.975 is half of the base rage meter time of 1.95, and the meter is drawn at half scale.
		Assert.Equal(0.5f, play.hud.explosion_meter.transform.localScale.x, 3);
		play.hud.MakeRageMeterBounce();
		Assert.True(play.hud.rageMeter.animation.IsPlaying("rage_meter_bounce"));
		Play.Player.SetRage(2f);
		play.Do("wait 0.1");
		// A rage of 2 shows the overload text within 0.1 s.
		Assert.True(play.Shows("Rage Overload!"));
		
		play.hud.AnimateObjectiveCounter();
		Assert.True(play.hud.objectiveObj_animator.animation.IsPlaying("objective_bounce"));
		
		play.hud.EnableDamageOverlay();
		play.Do("wait 0.02");
		// The overlay is an 800-wide black square at alpha 0.25, and its alpha has already changed
		// 0.2 s later.
		Assert.Equal(0.25f, play.Texture("blackSquare_tex").alpha, 3);
		Assert.Equal(800f, play.Texture("blackSquare_tex").rect.width);
		play.Do("wait 0.2");
		Assert.NotEqual(0.25f, play.Texture("blackSquare_tex").alpha, 3);
		
		play.hud.SetJumpIconEnabled(false);
		play.Do("wait 0.02");
		// Disabling the jump icon hides only the Jump label.
		Assert.False(play.Shows("Jump"));
		Assert.True(play.Shows("Attack"));
	}
}
