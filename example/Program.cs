using System;
using System.Globalization;
using System.IO;
using UnityEngine;


// The start: it does Unity's part for the game's scripts. It builds the scene, runs 60 frames to
// a simulated second, takes touches and keys from standard input, one command a line, and prints
// the screen as text. Saved data lasts from one run to the next in playerprefs.txt in the current
// folder; delete it to start afresh.
public static class Program
{
	public static void Main()
	{
		Scene.Build();
		PlayerPrefs.UseFile("playerprefs.txt");
		string line;
		while(!PlayerLoop.quitRequested && (line = Console.ReadLine()) != null)
		{
			Commands.Run(line, Console.Out);
		}
	}
}

// wait S · tap X Y · tap TEXT · hold X Y S · key NAME · focus off|on · rotate ORIENTATION · show
// Points are GUI points, origin top left; in a TEXT, \n stands for a line break. show leaves out
// what was drawn fully transparent, and empty labels.
public static class Commands
{
	public static void Run(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0)
		{
			return;
		}
		float x;
		switch(words[0])
		{
			case "wait":
				RunFor(Number(words[1]));
				break;
			case "tap":
				if(words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
				{
					Touch(x, Number(words[2]), 0f);
				}
				else
				{
					TapLabel(line.Trim().Substring(4).Replace("\\n", "\n"), output);
				}
				break;
			case "hold":
				Touch(Number(words[1]), Number(words[2]), Number(words[3]));
				break;
			case "key":
				Input.PressKey(Enum.Parse<KeyCode>(words[1]));
				PlayerLoop.RunFrame();
				break;
			case "focus":
				PlayerLoop.SendToAll("OnApplicationFocus", words[1] == "on");
				PlayerLoop.RunFrame();
				break;
			case "rotate":
				Input.deviceOrientation = Enum.Parse<DeviceOrientation>(words[1]);
				PlayerLoop.RunFrame();
				break;
			case "show":
				Show(output);
				break;
			default:
				output.WriteLine("unknown command: " + line);
				break;
		}
	}
	
	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
	
	private static void RunFor(float seconds)
	{
		PlayerLoop.RunFrames((int)Math.Round(seconds / PlayerLoop.frameTime));
	}
	
	// The finger goes down for at least one frame, then lifts.
	private static void Touch(float x, float y, float seconds)
	{
		Input.SetTouch(true, x, y);
		PlayerLoop.RunFrame();
		RunFor(seconds);
		Input.SetTouch(false, x, y);
		PlayerLoop.RunFrame();
	}
	
	// Taps the middle of the first label with this text that the last frame drew.
	private static void TapLabel(string text, TextWriter output)
	{
		foreach(DrawnItem item in GUI.drawn)
		{
			if(item.text == text)
			{
				Touch(item.rect.x + item.rect.width * 0.5f, item.rect.y + item.rect.height * 0.5f, 0f);
				return;
			}
		}
		output.WriteLine("no label: " + text.Replace("\n", "\\n"));
	}
	
	private static void Show(TextWriter output)
	{
		output.WriteLine("screen " + Screen.width + "x" + Screen.height + " " + Screen.orientation);
		foreach(DrawnItem item in GUI.drawn.FindAll(drawn => drawn.alpha >= 0.005f && drawn.text != string.Empty))
		{
			string what = item.text != null ? "label \"" + item.text.Replace("\n", "\\n") + "\"" : "texture " + item.texture;
			Rect r = item.rect;
			string alpha = item.alpha < 0.995f ? " alpha " + Format(item.alpha) : string.Empty;
			output.WriteLine(what + " at " + Format(r.x) + "," + Format(r.y) + " " + Format(r.width) + "x" + Format(r.height) + alpha);
		}
		foreach(PlayedSound sound in AudioSource.played)
		{
			output.WriteLine("sound " + sound.clip + " pitch " + Format(sound.pitch));
		}
		AudioSource.played.Clear();
	}
	
	private static string Format(float value)
	{
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
