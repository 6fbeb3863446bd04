// Plain stand-in for the Unity engine, not the engine itself: input fed by the start and the
// tests, the screen, the application, the log, and PlayerPrefs kept in a plain file.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		Home = 278,
		Menu = 319
	}
	
	public enum DeviceOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		FaceUp = 5,
		FaceDown = 6
	}
	
	public enum ScreenOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5
	}
	
	public enum RuntimePlatform
	{
		Android = 11
	}
	
	public static class Input
	{
		// Origin bottom left, as in Unity.
		public static Vector3 mousePosition;
		public static DeviceOrientation deviceOrientation;
		
		private static bool touching;
		private static bool wasTouching;
		private static List<KeyCode> keysDown = new List<KeyCode>();
		
		public static bool anyKey { get { return touching || keysDown.Count > 0; } }
		
		public static bool GetMouseButton(int button)
		{
			return button == 0 && touching;
		}
		
		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
		
		// Puts the finger down on, or lifts it from, a GUI point (origin top left).
		public static void SetTouch(bool down, float x, float y)
		{
			touching = down;
			mousePosition = new Vector3(x, Screen.height - y, 0f);
		}
		
		// The key is down for the next frame.
		public static void PressKey(KeyCode key)
		{
			keysDown.Add(key);
		}
		
		internal static Vector2 GUIPoint()
		{
			return new Vector2(mousePosition.x, Screen.height - mousePosition.y);
		}
		
		internal static bool WasReleased()
		{
			return wasTouching && !touching;
		}
		
		internal static void EndFrame()
		{
			wasTouching = touching;
			keysDown.Clear();
		}
		
		internal static void Reset()
		{
			touching = false;
			wasTouching = false;
			keysDown.Clear();
			mousePosition = new Vector3(0f, 0f, 0f);
		}
	}
	
	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}
	
	public static class Application
	{
		public static int targetFrameRate;
		
		// This code is the Android build.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		
		public static void OpenURL(string url)
		{
			System.Console.WriteLine("[open url] " + url);
		}
		
		public static void Quit()
		{
			System.Console.WriteLine("[application] quit");
			PlayerLoop.quitRequested = true;
		}
		
		// The game's scenes are not part of this project, so the load finishes with nothing in it.
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
		{
			return new AsyncOperation();
		}
	}
	
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.Error.WriteLine("[log] " + message);
		}
		
		public static void LogError(object message)
		{
			System.Console.Error.WriteLine("[error] " + message);
		}
	}
	
	// Keys that were never set read 0. With a file, every change is written to it at once, one
	// key=value a line.
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> values = new Dictionary<string, int>();
		private static string filePath;
		
		public static void UseFile(string path)
		{
			filePath = path;
			values.Clear();
			if(path != null && File.Exists(path))
			{
				foreach(string line in File.ReadAllLines(path))
				{
					int split = line.LastIndexOf('=');
					values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
				}
			}
		}
		
		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}
		
		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}
		
		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
		
		private static void Save()
		{
			if(filePath != null)
			{
				List<string> lines = new List<string>();
				foreach(KeyValuePair<string, int> pair in values)
				{
					lines.Add(pair.Key + "=" + pair.Value);
				}
				File.WriteAllLines(filePath, lines);
			}
		}
	}
	
	public static class iPhoneKeyboard
	{
		public static bool autorotateToPortrait;
		public static bool autorotateToPortraitUpsideDown;
		public static bool autorotateToLandscapeLeft;
		public static bool autorotateToLandscapeRight;
	}
}
