using UnityEngine;


// Sam, the boss of every fifth level.
public class SamScript : BaseObjectScript
{
	public AudioSource barkSound;
	public int health = 10;
	
	void Awake()
	{
		theSamScript = this;
	}
	
	public int GetHealth()
	{
		return health;
	}
	
	private void PlayStartBark()
	{
		barkSound.PlayOneShot(barkSound.clip);
	}
}
