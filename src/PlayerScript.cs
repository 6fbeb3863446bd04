using UnityEngine;


// The kamikaze: the round's score and objective, its health and rage, and the lifetime totals
// that the stats screen shows. The play that changes them is not part of this project.
public class PlayerScript : BaseObjectScript
{
	public bool isDead;
	public AudioSource attackSound;
	
	private int score;
	private float bonusScore;
	private int bonusWinScore;
	private int objectiveTarget;
	private int objectiveCounter;
	private int health;
	private bool castleHit;
	// Seconds of attacking; the meter is full at maxRageTime.
	private float rage;
	private int comboMultiplier = 1;
	private float comboTime;
	private float forwardSpeedMin;
	
	// Set from the progress by ComputeStatModifiers. The rage fade and the pickup frequency are
	// for the play that is not part of this project.
	private int maxHealth = 2;
	private float maxRageTime = 1.95f;
	private float rageFadeDeltaMin;
	private float pickupFrequencyModifier;
	private float scoreModifier = 1f;
	
	private int playerLevel = 1;
	private int statPoints;
	private int playerXP;
	private int nextLevelXP;
	
	void Awake()
	{
		thePlayerScript = this;
	}
	
	// A new round: full health, nothing scored, no rage, alive and short of the castle.
	public void ResetForLevel()
	{
		ComputeStatModifiers();
		health = maxHealth;
		score = 0;
		objectiveCounter = 0;
		rage = 0f;
		comboMultiplier = 1;
		comboTime = 0f;
		isDead = false;
		castleHit = false;
	}
	
	// The score modifier gains 0.1 for each bonus and each perfect bonus, as the HUD counted them.
	public void ComputeStatModifiers()
	{
		maxHealth = theHudScript.ComputeMaxHealth();
		maxRageTime = theHudScript.ComputeMaxRageMeterTime();
		rageFadeDeltaMin = theHudScript.ComputeRageFadeDeltaMin();
		pickupFrequencyModifier = theHudScript.ComputePickupFrequencyModifier();
		scoreModifier = 1f + (theHudScript.GetNumBonusesAchieved() + theHudScript.GetNumPerfectBonusesAchieved()) * 0.1f;
	}
	
	public float GetScoreModifier()
	{
		return scoreModifier;
	}
	
	//--------------- round -----------------
	
	public int GetScore()
	{
		return score;
	}
	
	public void SetScore(int newScore)
	{
		score = newScore;
	}
	
	public float GetBonusScore()
	{
		return bonusScore;
	}
	
	public void SetBonusScore(float newBonusScore)
	{
		bonusScore = newBonusScore;
	}
	
	public int GetScorePlusBonus()
	{
		return score + (int)bonusScore;
	}
	
	public int GetBonusWinScore()
	{
		return bonusWinScore;
	}
	
	public void SetBonusWinScore(int newBonusWinScore)
	{
		bonusWinScore = newBonusWinScore;
	}
	
	public int GetObjectiveTarget()
	{
		return objectiveTarget;
	}
	
	public void SetObjectiveTarget(int target)
	{
		objectiveTarget = target;
	}
	
	public int GetObjectiveCounter()
	{
		return objectiveCounter;
	}
	
	public void SetObjectiveCounter(int counter)
	{
		objectiveCounter = counter;
	}
	
	public int GetRemainingObjectiveTarget()
	{
		return objectiveTarget - objectiveCounter;
	}
	
	public int GetHealth()
	{
		return health;
	}
	
	public void SetHealth(int newHealth)
	{
		health = newHealth;
	}
	
	public bool IsCastleHit()
	{
		return castleHit;
	}
	
	public void SetCastleHit(bool hit)
	{
		castleHit = hit;
	}
	
	public void SetRage(float rageTime)
	{
		rage = rageTime;
	}
	
	public float GetRagePercent()
	{
		return Mathf.Clamp(rage / maxRageTime, 0f, 1f);
	}
	
	public bool RageOverloadActive()
	{
		return GetRagePercent() >= 1f;
	}
	
	public int GetComboMultiplier()
	{
		return comboMultiplier;
	}
	
	public float GetComboTime()
	{
		return comboTime;
	}
	
	public float GetForwardSpeedMin()
	{
		return forwardSpeedMin;
	}
	
	public void SetForwardSpeedMin(float speed)
	{
		forwardSpeedMin = speed;
	}
	
	public void SetAttackSoundEnabled(bool enabled)
	{
		if(enabled && !attackSound.isPlaying)
		{
			attackSound.Play();
		}
		else if(!enabled && attackSound.isPlaying)
		{
			attackSound.Stop();
		}
	}
	
	//--------------- lifetime totals, kept in PlayerPrefs -----------------
	
	public int GetTotalDistanceRun()
	{
		return PlayerPrefs.GetInt("totalDistanceRun");
	}
	
	public int GetTotalDamageTaken()
	{
		return PlayerPrefs.GetInt("totalDamageTaken");
	}
	
	public void IncrementTotalDamageTaken()
	{
		PlayerPrefs.SetInt("totalDamageTaken", GetTotalDamageTaken() + 1);
	}
	
	public int GetTotalPlayerSuicides()
	{
		return PlayerPrefs.GetInt("totalPlayerSuicides");
	}
	
	public int GetNumPickupsPickedUp()
	{
		return PlayerPrefs.GetInt("numPickupsPickedUp");
	}
	
	public int GetNumObstaclesSmashed()
	{
		return PlayerPrefs.GetInt("numObstaclesSmashed");
	}
	
	public int GetNumMissilesKicked()
	{
		return PlayerPrefs.GetInt("numMissilesKicked");
	}
	
	public int GetNumBombsKicked()
	{
		return PlayerPrefs.GetInt("numBombsKicked");
	}
	
	public int GetNumPuntablesPunted()
	{
		return PlayerPrefs.GetInt("numPuntablesPunted");
	}
	
	public int GetNumMissilesHitObstacles()
	{
		return PlayerPrefs.GetInt("numMissilesHitObstacles");
	}
	
	public int GetNumFrogsHitMissiles()
	{
		return PlayerPrefs.GetInt("numFrogsHitMissiles");
	}
	
	public int GetNumSamDamageDealt()
	{
		return PlayerPrefs.GetInt("numSamDamageDealt");
	}
	
	public int GetNumTimesSamChunked()
	{
		return PlayerPrefs.GetInt("numTimesSamChunked");
	}
	
	//--------------- experience -----------------
	
	public int GetPlayerLevel()
	{
		return playerLevel;
	}
	
	public int GetStatPoints()
	{
		return statPoints;
	}
	
	public int GetPlayerXP()
	{
		return playerXP;
	}
	
	public int GetRemainingXPNeededForNextLevel()
	{
		return nextLevelXP - playerXP;
	}
}
