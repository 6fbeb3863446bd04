using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the start's own scene and commands, with PlayerPrefs in memory.
public class Play
{
	public readonly HUDScript_SS hud;
	public readonly StringWriter printed = new StringWriter();
	
	public static MainScript Main { get { return BaseObjectScript.mainScript; } }
	public static PlayerScript Player { get { return BaseObjectScript.thePlayerScript; } }
	public static HeadsScript Heads { get { return BaseObjectScript.theHeadsScript; } }
	
	public Play(bool toMainMenu = true)
	{
		Console.SetOut(printed);
		hud = Scene.Build();
		if(toMainMenu)
		{
			Do("wait 5.1", "tap 400 240", "wait 1");
		}
	}
	
	public void Do(params string[] commands)
	{
		foreach(string command in commands)
		{
			StringWriter answer = new StringWriter();
			Commands.Run(command, answer);
			Assert.Equal(string.Empty, answer.ToString());
		}
	}
	
	public bool Shows(string text)
	{
		return GUI.drawn.Exists(item => item.text == text && item.alpha > 0.005f);
	}
	
	public bool ShowsPart(string part)
	{
		return GUI.drawn.Exists(item => item.text != null && item.text.Contains(part) && item.alpha > 0.005f);
	}
	
	public DrawnItem Texture(string name)
	{
		return GUI.drawn.FindLast(item => item.texture == name && item.alpha > 0.005f);
	}
	
	public int Count(string texture)
	{
		return GUI.drawn.FindAll(item => item.texture == texture && item.alpha > 0.005f).Count;
	}
	
	public void TapTexture(string name)
	{
		Rect r = Texture(name).rect;
		Do("tap " + (r.x + r.width * 0.5f) + " " + (r.y + r.height * 0.5f));
	}
	
	public bool Played(string clip, float pitch = 0f)
	{
		return AudioSource.played.Exists(sound => sound.clip == clip && (pitch == 0f || Math.Abs(sound.pitch - pitch) < 0.001f));
	}
	
	// From the main menu to a level's button, then into the level.
	public void StartLevel(int levelNum)
	{
		if(PlayerPrefs.GetInt("level" + levelNum) == 0)
		{
			PlayerPrefs.SetInt("level" + levelNum, 2);
		}
		Do("tap Play", "wait 1.6");
		if(levelNum > 20 && levelNum <= 40)
		{
			PlayerPrefs.SetInt("level21", Math.Max(PlayerPrefs.GetInt("level21"), 2));
			Do("wait 0.1", "tap To The\\nJungle", "wait 1.6");
		}
		if(levelNum >= 42)
		{
			Do("tap Endless\\nChallenges", "wait 1.6", levelNum == 42 ? "tap Complete\\nChaos" : "tap Frog\\nPunt");
		}
		else
		{
			Do("tap " + levelNum);
		}
		Do("wait 1");
	}
	
	// What the game's play does at a level's end before it calls the HUD.
	public void FinishLevel(int score, bool objectiveMet)
	{
		Player.SetScore(score);
		if(objectiveMet)
		{
			Player.SetObjectiveCounter(Player.GetObjectiveTarget());
		}
		Main.GoToState(0);
		hud.LevelFinished();
	}
	
	// Runs the end screen's tally to its buttons, and answers the unlock screen if it comes.
	public string TallyToEnd()
	{
		string unlockMessage = null;
		for(int i = 0; i < 120 && !Shows("Replay"); i++)
		{
			Do("wait 0.5");
			if(Shows("Cool"))
			{
				unlockMessage = GUI.drawn[GUI.drawn.FindIndex(item => item.text == "Cool") + 1].text;
				Do("tap Cool");
			}
		}
		Assert.True(Shows("Replay"));
		return unlockMessage;
	}
}
