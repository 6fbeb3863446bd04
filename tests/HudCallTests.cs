/*
 * Calls the HUD's public methods directly and checks the result in what the GUI records as drawn,
 * in saved progress and in the menu state. Each test builds a fresh Play, which by default walks
 * through the intro to the main menu. Time then moves forward through "wait" commands, so timed
 * effects such as rising, fading and transitions can be sampled part-way through. Progress is set
 * by writing level values into PlayerPrefs before calling the queries that read them.
 */
using UnityEngine;
using Xunit;

public class HudCallTests
{
	[Fact]
	public void FloatingTextsRiseFadeAndTakeThreeSlotsInTurn()
	{
		Play play = new Play();
		play.StartLevel(3);
		play.hud.AddFloatingText("+100", new Vector2(100f, 200f), false);
		// Half a second after being placed at y 200, the text is drawn about 50 to 55 units
		// higher, at 145 to 151, with alpha near 0.8.
		play.Do("wait 0.5");
		DrawnItem text = GUI.drawn.FindLast(item => item.text == "+100");
		Assert.InRange(text.rect.y, 145f, 151f);
		Assert.InRange(text.alpha, 0.75f, 0.85f);
		// At 0.8 s the alpha is down to 0.3–0.5, and by 1.1 s it is below the 0.005 that Shows
		// treats as visible.
		play.Do("wait 0.3");
		Assert.InRange(GUI.drawn.FindLast(item => item.text == "+100").alpha, 0.3f, 0.5f);
		play.Do("wait 0.3");
		Assert.False(play.Shows("+100"));
		
		// A text close to a live one stacks below and to the right of it.
		play.hud.AddFloatingText("+1", new Vector2(100f, 200f), false);
		play.hud.AddFloatingText("+2", new Vector2(100f, 200f), true);
		// Both texts are placed at (100, 200), but the second is drawn at x 171 and y about 270,
		// roughly 70 units right and 70 down.
		play.Do("wait 0.02");
		DrawnItem second = GUI.drawn.FindLast(item => item.text == "+2");
		Assert.Equal(171f, second.rect.x, 0);
		Assert.InRange(second.rect.y, 268f, 271f);
		// Four texts are now live, yet the oldest, +1, no longer shows while +2 and +4 do, so a
		// new text pushes out the oldest once three are up.
		play.hud.AddFloatingText("+3", new Vector2(100f, 50f), false);
		play.hud.AddFloatingText("+4", new Vector2(100f, 50f), false);
		play.Do("wait 0.02");
		Assert.False(play.Shows("+1"));
		Assert.True(play.Shows("+2"));
		Assert.True(play.Shows("+4"));
	}
	
	[Fact]
	public void SystemMessagesShowForTheirTimeThenFade()
	{
		Play play = new Play();
		// The drawn rect sits one unit above the y of 100 given here; with a 2 s lifetime the text
		// is partly faded at 1.6 s and gone by 2.1 s.
		play.hud.AddSystemMessageWithOptions("Hello", 100, 2f);
		play.Do("wait 0.1");
		Assert.Equal(100f, GUI.drawn.FindLast(item => item.text == "Hello").rect.y + 1f);
		play.Do("wait 1.5");
		Assert.InRange(GUI.drawn.FindLast(item => item.text == "Hello").alpha, 0.3f, 0.5f);
		play.Do("wait 0.5");
		Assert.False(play.Shows("Hello"));
		// Without options, a system message lands at y 360.
		play.hud.AddSystemMessage("Again");
		play.Do("wait 0.1");
		Assert.Equal(360f, GUI.drawn.FindLast(item => item.text == "Again").rect.y + 1f);
	}
	
	[Fact]
	public void ProgressMilestonesSetTheModifiers()
	{
		Play play = new Play();
		// With no saved progress: health 2, rage meter time 1.95, fade minimum 0.085, pickup
		// modifier 0.1.
		Assert.Equal(2, play.hud.ComputeMaxHealth());
		Assert.Equal(1.95f, play.hud.ComputeMaxRageMeterTime());
		Assert.Equal(0.085f, play.hud.ComputeRageFadeDeltaMin());
		Assert.Equal(0.1f, play.hud.ComputePickupFrequencyModifier());
		// The same HUD returns new values at once, so these are read on every call. The values 3,
		// 4 and 5 act as completed, bonus and perfect bonus, as the later counts of 2 bonuses and
		// 1 perfect show.
		PlayerPrefs.SetInt("level2", 3);
		PlayerPrefs.SetInt("level15", 4);
		PlayerPrefs.SetInt("level10", 5);
		PlayerPrefs.SetInt("level17", 3);
		PlayerPrefs.SetInt("level23", 3);
		Assert.Equal(4, play.hud.ComputeMaxHealth());
		Assert.Equal(2.2f, play.hud.ComputeMaxRageMeterTime());
		Assert.Equal(0.105f, play.hud.ComputeRageFadeDeltaMin());
		Assert.Equal(0.025f, play.hud.ComputePickupFrequencyModifier());
		// Completing level 39 as well drops the pickup modifier from 0.025 to 0.
		PlayerPrefs.SetInt("level39", 3);
		Assert.Equal(0f, play.hud.ComputePickupFrequencyModifier());
		// The worn head also feeds the fade minimum: head type 5 raises it from 0.105 to 0.17.
		Play.Heads.SetHeadType(5);
		Assert.Equal(0.17f, play.hud.ComputeRageFadeDeltaMin(), 4);
		
		// Play computes the stats; the new maximum health is what the next level starts with.
		play.Do("tap Play", "wait 1.6");
		// Two bonuses and one perfect bonus give a score modifier of 1.3.
		Assert.Equal(2, play.hud.GetNumBonusesAchieved());
		Assert.Equal(1, play.hud.GetNumPerfectBonusesAchieved());
		Assert.Equal(1.3f, Play.Player.GetScoreModifier(), 3);
		play.Do("tap 1", "wait 1");
		Assert.Equal(4, Play.Player.GetHealth());
		// Index 3, the fourth icon, is lit because the level starts at the raised maximum of 4.
		Assert.True(play.hud.health_icons[3].renderer.enabled);
	}
	
	[Fact]
	public void GravyAnswersSetTheBalanceAndAnUnaskedUnlockUnlocksNothing()
	{
		Play play = new Play();
		play.Do("tap Heads", "wait 1.6");
		// Both calls set the balance outright: 40 followed by 55 shows 55, not 95.
		play.hud.SetCurrentTapPoints(40);
		play.Do("wait 0.02");
		Assert.True(play.Shows("Current gravy: 40"));
		play.hud.GainedTapPoints(55);
		play.Do("wait 0.02");
		Assert.True(play.Shows("Current gravy: 55"));
		// With no unlock pending, a success callback changes neither the unlocked heads nor the
		// balance.
		play.hud.TapjoyItemUnlockSuccessful();
		Assert.False(play.hud.AreAnyHeadsUnlocked());
		Assert.True(play.Shows("Current gravy: 55"));
	}
	
	[Fact]
	public void ScoreTextsFollowTheScoreBandsAndTheLevel()
	{
		Play play = new Play();
		// Lines are picked at random from fixed sets, so twenty rounds sample each set. The band
		// edges are 99 against 100 at the bottom, above 100000 at the top, and 75000 against 75001
		// for the taunts.
		for(int i = 0; i < 20; i++)
		{
			Assert.Contains(play.hud.GetScoreAdjective(99), new[] { " just flubbed it with a measly score of ", " just blew it with an atrocious score of ", " just failed with a terrible score of " });
			Assert.StartsWith(" just earned a ", play.hud.GetScoreAdjective(100));
			Assert.Contains(play.hud.GetScoreAdjective(100001), new[] { " just dominated with a magnificent score of ", " just worked it with a gigantic score of ", " just impressed Mental with an amazing score of " });
			Assert.Contains(play.hud.GetFacebookTaunt(99), new[] { "You could easily beat this puny score.", "Even your mom could get a better score than this." });
			Assert.Contains(play.hud.GetFacebookTaunt(75000), new[] { "Mental dares you to try and beat this score. Show him what you're worth.", "Sam doesn't think you'll be able to conquer this score. Prove him wrong.", "Mental is waiting for someone to impress him with a higher score. You don't want to let him down do you?" });
			Assert.Contains(play.hud.GetFacebookTaunt(75001), new[] { "Think twice about trying to one-up this score, it's probably too awesome to beat.", "Don't even consider making an attempt to beat this score, it's way too high." });
		}
		// Plain levels read as their number, 25 and 41 fall back to a generic phrase, and 43 has a
		// name of its own.
		Assert.Equal("Level 24", play.hud.GetLevelString(24));
		Assert.Equal("a cool level", play.hud.GetLevelString(25));
		Assert.Equal("the Frog Punt Challenge", play.hud.GetLevelString(43));
		Assert.Equal("a cool level", play.hud.GetLevelString(41));
	}
	
	[Fact]
	public void StateQueriesFollowTheMenus()
	{
		Play play = new Play(false);
		Assert.True(play.hud.IsOnIntro());
		// The title tap starts a menu transition that ends within one second.
		play.Do("wait 5.1", "tap 400 240");
		Assert.False(play.hud.IsOnIntro());
		Assert.True(play.hud.IsMenuInTransition());
		play.Do("wait 1");
		Assert.False(play.hud.IsMenuInTransition());
		play.Do("tap Heads");
		Assert.True(play.hud.IsMenuInTransition());
		play.Do("wait 1.6");
		Assert.True(play.hud.IsOnHeadsScreen());
		play.Do("tap Back", "wait 1.6");
		
		play.StartLevel(43);
		Assert.Equal(43, play.hud.GetCurrentLevelNum());
		Assert.True(play.hud.IsChallengeLevelActive());
		// Level 43 is reached through the challenge page and reports scoring type 9.
		Assert.Equal(9, play.hud.GetCurrentScoringType());
		Assert.False(play.hud.IsTransitioningIntoPause());
		// Losing focus starts the pause transition at once, before any time passes.
		play.Do("focus off");
		Assert.True(play.hud.IsTransitioningIntoPause());
		play.Do("wait 1", "tap How To\\nPlay", "wait 1");
		Assert.True(play.hud.IsHelpMenuActive());
		Assert.False(play.hud.IsOnEndScreen());
		// The platform flags report Android only, with analytics off and the game network on.
		Assert.True(play.hud.IsAndroidActive());
		Assert.False(play.hud.IsIphoneActive());
		Assert.False(play.hud.IsFlurryActive());
		Assert.True(play.hud.IsOpenFeintEnabled());
		Assert.Equal(PlayerLoop.frameTime, play.hud.GetTimeDelta(), 4);
	}
}
