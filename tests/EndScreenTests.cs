using UnityEngine;
using Xunit;

public class EndScreenTests
{
	[Fact]
	public void LevelFinishedMarksTheProgressAndTheEndScreenTalliesToItsButtons()
	{
		Play play = new Play();
		play.StartLevel(1);
		Play.Player.SetBonusScore(1000);
		play.FinishLevel(500, true);
		Assert.True(play.hud.IsOnEndScreen());
		Assert.Equal(5, PlayerPrefs.GetInt("level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("level2"));
		Assert.Equal(2500, PlayerPrefs.GetInt("HighScore1"));
		Assert.Equal(2500L, OpenFeint.bestScores["Story"]);
		Assert.True(play.Played("sound26"));
		
		play.Do("wait 1.2");
		Assert.False(play.ShowsPart("No Rage Deaths"));
		play.Do("wait 0.5");
		Assert.True(play.ShowsPart("No Rage Deaths"));
		Assert.False(play.ShowsPart("Final Score"));
		
		// The final score counts up.
		while(!play.ShowsPart("Final Score: "))
		{
			play.Do("wait 0.02");
		}
		Assert.True(play.Shows("Final Score: 1\nBonus: 2000 (2/2)"));
		Assert.False(play.Shows("Replay"));
		Assert.Null(play.TallyToEnd());
		Assert.True(play.Shows("Level Complete"));
		Assert.True(play.Shows("Final Score: 2500\nBonus: 2000 (2/2)"));
		Assert.True(play.Shows("\n  No Rage Deaths\n  No Damage Taken\n  No Complete Fails\n  Perfect Bonus!  2x Bonus Score!  Score Modifier Increased!"));
		Assert.True(play.Shows("Level 1 Awards:"));
		Assert.False(play.Shows("New High Score!"));
		Assert.True(play.Played("firework"));
		
		// The last firework's tint, pulled toward grey once, stays behind the buttons.
		play.Do("wait 1");
		Color tint = play.hud.fadeObj.renderer.material.color;
		Assert.Equal(0.89f, tint.r, 3);
		Assert.Equal(0.395f, tint.b, 3);
		Assert.True(play.Shows("Main\nMenu"));
		Assert.True(play.Shows("Stats"));
		
		// Stats opened from here go back here.
		play.Do("tap Stats", "wait 1.6");
		Assert.True(play.ShowsPart("Levels Completed: 1\n"));
		play.Do("tap Back", "wait 1.6");
		Assert.True(play.Shows("Replay"));
		
		play.Do("tap Next\\nLevel", "wait 1");
		Assert.Equal(2, play.hud.GetCurrentLevelNum());
		Assert.Equal(1, Play.Main.gameState);
		play.FinishLevel(10, false);
		play.TallyToEnd();
		play.Do("tap Main\\nMenu", "wait 1.6");
		Assert.True(play.Shows("Play"));
	}
	
	[Fact]
	public void UnlockMessagesComeOnAFirstCompletionOnlyAndChallengesUnlockNoLevel()
	{
		Play play = new Play();
		play.StartLevel(2);
		play.FinishLevel(100, false);
		Assert.Equal("By beating this level\nYou've unlocked an extra kamikaze!", play.TallyToEnd());
		Assert.Equal(3, PlayerPrefs.GetInt("level2"));
		Assert.Equal(1, PlayerPrefs.GetInt("level3"));
		play.Do("tap Replay", "wait 1");
		play.FinishLevel(100, false);
		Assert.Null(play.TallyToEnd());
		
		// Level 3 unlocks the frog challenge as new.
		play.Do("tap Next\\nLevel", "wait 1");
		play.FinishLevel(100, false);
		Assert.Equal(1, PlayerPrefs.GetInt("level43"));
		Assert.Equal("By beating this level\nYou've unlocked the Frog Punt Challenge!", play.TallyToEnd());
		
		PlayerPrefs.SetInt("level43", 0);
		play.Do("tap Main\\nMenu", "wait 1.6");
		play.StartLevel(42);
		Assert.True(play.hud.IsChallengeLevelActive());
		play.FinishLevel(300, true);
		Assert.Null(play.TallyToEnd());
		Assert.Equal(3, PlayerPrefs.GetInt("level42"));
		Assert.Equal(0, PlayerPrefs.GetInt("level43"));
		Assert.Equal(300L, OpenFeint.bestScores["Challenge42"]);
		Assert.False(play.Shows("Next\nLevel"));
	}
	
	[Fact]
	public void TheBonusDoublesOnlyWithoutDamageAndABetterScoreIsANewHighScore()
	{
		Play play = new Play();
		play.StartLevel(1);
		Play.Player.SetBonusScore(1000);
		play.hud.SetPlayerWasDamagedThisRound();
		play.FinishLevel(500, true);
		Assert.Equal(1000f, Play.Player.GetBonusScore());
		Assert.Equal(4, PlayerPrefs.GetInt("level1"));
		Assert.Equal(1500, PlayerPrefs.GetInt("HighScore1"));
		play.TallyToEnd();
		Assert.True(play.ShowsPart("\n  Bonus Achieved  Score Modifier Increased!"));
		Assert.False(play.ShowsPart("No Damage Taken"));
		Assert.False(play.ShowsPart("High Score"));
		
		play.Do("tap Replay", "wait 1");
		play.FinishLevel(2000, false);
		play.TallyToEnd();
		Assert.True(play.Shows("New High Score!"));
		Assert.True(play.Shows("Final Score: 2000\nNo Bonus:  (0/2)"));
		Assert.Equal(2000, PlayerPrefs.GetInt("HighScore1"));
		Assert.Equal(4, PlayerPrefs.GetInt("level1"));
		
		play.Do("tap Replay", "wait 1");
		play.FinishLevel(100, false);
		play.TallyToEnd();
		Assert.True(play.Shows("High Score: 2000"));
		Assert.Equal(2000, PlayerPrefs.GetInt("HighScore1"));
	}
	
	[Fact]
	public void TheStoryLeaderboardGetsTheSumOfBestsAndLevelsAwardAchievements()
	{
		Play play = new Play();
		PlayerPrefs.SetInt("HighScore2", 800);
		play.StartLevel(1);
		play.FinishLevel(1200, false);
		Assert.Equal(2000L, OpenFeint.bestScores["Story"]);
		play.TallyToEnd();
		play.Do("tap Main\\nMenu", "wait 1.6");
		
		play.StartLevel(11);
		play.FinishLevel(100, true);
		Assert.Contains("Achievement1", OpenFeint.unlockedAchievements);
		Assert.Contains("Achievement17", OpenFeint.unlockedAchievements);
		Assert.Contains("Achievement18", OpenFeint.unlockedAchievements);
		Assert.Equal(2100L, OpenFeint.bestScores["Story"]);
		Assert.DoesNotContain("Achievement0", OpenFeint.unlockedAchievements);
	}
	
	[Fact]
	public void AChallengeSkipsTheAwardsAndATouchHurriesTheTally()
	{
		Play play = new Play();
		play.StartLevel(1);
		play.FinishLevel(5000, false);
		play.Do("wait 1.3", "tap 10 10", "wait 4");
		Assert.True(play.Shows("Replay"));
		Assert.True(play.Shows("Final Score: 5000\nNo Bonus:  (0/2)"));
		
		play.Do("tap Replay", "wait 1");
		play.FinishLevel(5000, false);
		play.Do("wait 5.3");
		Assert.False(play.Shows("Replay"));
		Assert.True(play.ShowsPart("No Rage Deaths"));
		play.TallyToEnd();
		
		// A challenge starts the tally at the score, with no award lines.
		play.Do("tap Main\nMenu", "wait 1.6");
		play.StartLevel(42);
		play.FinishLevel(300, false);
		play.Do("wait 1.3");
		Assert.True(play.ShowsPart("Final Score: "));
		play.TallyToEnd();
		Assert.True(play.Shows("Final Score: 300"));
		Assert.False(play.ShowsPart("Awards:"));
		Assert.False(play.ShowsPart("No Rage Deaths"));
	}
	
	[Fact]
	public void RoundFlagsDecideTheAwardsAndAHeroHeadTakesTheFirstHit()
	{
		Play play = new Play();
		play.StartLevel(1);
		play.hud.SetPlayerSuicidedThisRound();
		play.hud.SetPlayerDiedThisRound();
		play.FinishLevel(100, true);
		play.TallyToEnd();
		Assert.True(play.Shows("\n  No Damage Taken\n  Perfect Bonus!  2x Bonus Score!  Score Modifier Increased!"));
		
		Play.Heads.SetHeadType(1);
		play.Do("tap Replay", "wait 1");
		play.hud.SetPlayerWasDamagedThisRound();
		play.FinishLevel(100, true);
		play.TallyToEnd();
		Assert.True(play.ShowsPart("\n  No Damage Taken\n  No Complete Fails\n  Perfect Bonus!"));
		
		play.Do("tap Replay", "wait 1");
		play.hud.SetPlayerWasDamagedThisRound();
		play.hud.SetPlayerWasDamagedThisRound();
		play.FinishLevel(100, true);
		play.TallyToEnd();
		Assert.True(play.ShowsPart("\n  No Rage Deaths\n  No Complete Fails\n  Bonus Achieved"));
	}
	
	[Fact]
	public void TheEndScreenPostsTheScoreAndShowsTheResult()
	{
		Play play = new Play();
		play.StartLevel(1);
		play.FinishLevel(700, false);
		Assert.Equal(0, play.Count("socialPost_tex"));
		play.TallyToEnd();
		
		OpenFeint.initialized = false;
		play.TapTexture("socialPost_tex");
		Assert.True(play.Shows("Error posting to Facebook or Twitter, please try again"));
		Assert.Equal(1, play.Count("socialPost_tex"));
		
		OpenFeint.initialized = true;
		play.TapTexture("socialPost_tex");
		Assert.Contains("700 on Level 1 in ", OpenFeint.socialPosts[1]);
		Assert.EndsWith(" for Android. ", OpenFeint.socialPosts[1]);
		Assert.Contains("Achievement23", OpenFeint.unlockedAchievements);
		Assert.True(play.Shows("Your score was posted to Facebook and Twitter"));
		Assert.Equal(0, play.Count("socialPost_tex"));
	}
}
