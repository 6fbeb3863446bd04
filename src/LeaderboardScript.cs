using UnityEngine;


public class LeaderboardScript : BaseObjectScript
{
	void Awake()
	{
		theLeaderboardScript = this;
	}
	
	// Levels 1–40 share one board, since the HUD sends the sum of their bests; each challenge has
	// a board of its own.
	public void SubmitHighScore(int levelNum, int score)
	{
		if(levelNum >= 1 && levelNum <= 40)
		{
			OpenFeint.SubmitScore("Story", score);
		}
		else
		{
			OpenFeint.SubmitScore("Challenge" + levelNum, score);
		}
	}
}
