using UnityEngine;


public class MainScript : BaseObjectScript
{
	// 0 menus, 1 playing, 2 starting a level, 6 pausing or paused, 7 unpausing. 3 and 4 belong to
	// play that is not part of this project.
	public int gameState;
	
	// Sound ids index this array.
	public AudioClip[] sounds;
	public AudioSource soundSource;
	public AudioSource musicSource;
	
	private float soundPitch = 1f;
	
	void Awake()
	{
		mainScript = this;
	}
	
	void Start()
	{
		if(GetMusicEnabled())
		{
			musicSource.Play();
		}
	}
	
	// State 2 starts the level that the HUD has set up, and play begins at once.
	public void GoToState(int state)
	{
		gameState = state;
		if(state == 2)
		{
			thePlayerScript.ResetForLevel();
			theHudScript.UpdateHealthIcons();
			theHudScript.UpdateRageMeter();
			theHudScript.RestartLevel();
			gameState = 1;
		}
	}
	
	public bool IsGamePaused()
	{
		if(gameState == 6 || gameState == 7)
		{
			return true;
		}
		return false;
	}
	
	// While pausing or unpausing, time slows and speeds with the HUD's pause easing.
	private float GetPauseEasing()
	{
		if(IsGamePaused())
		{
			return 1f - theHudScript.pauseFraction;
		}
		return 1f;
	}
	
	public void SetTimeScale()
	{
		Time.timeScale = GetPauseEasing();
	}
	
	public void SetMusicPitch()
	{
		musicSource.pitch = GetPauseEasing();
	}
	
	public void SetSoundPitch(float pitch)
	{
		soundPitch = pitch;
	}
	
	// A one-shot plays over what is playing; otherwise the sound takes the source over.
	public void PlayThisSound(int soundNum, bool playOneShot)
	{
		if(!GetSoundEnabled())
		{
			return;
		}
		soundSource.pitch = soundPitch;
		if(playOneShot)
		{
			soundSource.PlayOneShot(sounds[soundNum]);
		}
		else
		{
			soundSource.clip = sounds[soundNum];
			soundSource.Play();
		}
	}
	
	// Both switches are on until they are turned off.
	public bool GetMusicEnabled()
	{
		return PlayerPrefs.GetInt("musicOff") == 0;
	}
	
	public void SetMusicEnabled(bool enabled)
	{
		PlayerPrefs.SetInt("musicOff", enabled ? 0 : 1);
		if(enabled)
		{
			musicSource.Play();
		}
		else
		{
			musicSource.Stop();
		}
	}
	
	public bool GetSoundEnabled()
	{
		return PlayerPrefs.GetInt("soundOff") == 0;
	}
	
	public void SetSoundEnabled(bool enabled)
	{
		PlayerPrefs.SetInt("soundOff", enabled ? 0 : 1);
	}
}
