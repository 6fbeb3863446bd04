/*
 * Sets the shared achievement reference on waking and unlocks achievements by number.
 */
using UnityEngine;


public class AchievementScript : BaseObjectScript
{
	void Awake()
	{
		theAchievementScript = this;
	}
	
	public void AwardAchievement(int achievementNum)
	{
		OpenFeint.UnlockAchievement("Achievement" + achievementNum);
	}
}
