// Plain stand-in for the Unity engine, not the engine itself: the player loop that runs the
// scripts frame by frame, the clock, coroutines and timed calls. The start and the tests drive it.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// 60 frames to a simulated second.
		public const float frameTime = 1f / 60f;
		
		public static bool quitRequested;
		
		internal static List<GameObject> sceneObjects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Invocation> invokes = new List<Invocation>();
		private static List<Routine> routines = new List<Routine>();
		
		internal class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public float time;
			
			public Invocation(MonoBehaviour target, string methodName, float time)
			{
				this.target = target;
				this.methodName = methodName;
				this.time = time;
			}
		}
		
		private class Routine
		{
			public IEnumerator steps;
			public int yieldFrame;
			public float resumeTime;
			
			// Runs on to the next yield. A wait resumes on a later frame once the scaled clock
			// has reached its end; anything else yielded resumes on the next frame.
			public void Step()
			{
				if(!steps.MoveNext())
				{
					routines.Remove(this);
					return;
				}
				yieldFrame = Time.frameCount;
				WaitForSeconds wait = steps.Current as WaitForSeconds;
				resumeTime = wait != null ? Time.time + wait.seconds : Time.time;
			}
		}
		
		// An empty scene, the clock at 0, no input, and PlayerPrefs in a store of their own.
		public static void Reset()
		{
			sceneObjects.Clear();
			behaviours.Clear();
			invokes.Clear();
			routines.Clear();
			quitRequested = false;
			Time.timeScale = 1f;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0;
			Input.Reset();
			PlayerPrefs.UseFile(null);
			AudioSource.played.Clear();
			GUI.drawn.Clear();
			OpenFeint.Reset();
			TapjoyAndroid.Reset();
		}
		
		internal static void StartCoroutine(IEnumerator steps)
		{
			Routine routine = new Routine();
			routine.steps = steps;
			routines.Add(routine);
			routine.Step();
		}
		
		private static List<MonoBehaviour> ActiveBehaviours()
		{
			return behaviours.FindAll(behaviour => behaviour.enabled && behaviour.gameObject.active);
		}
		
		// Sends a message to every active script in the scene, as Unity sends focus changes.
		public static void SendToAll(string methodName, object value)
		{
			foreach(MonoBehaviour behaviour in ActiveBehaviours())
			{
				behaviour.Call(methodName, value);
			}
		}
		
		public static void RunFrames(int count)
		{
			for(int i = 0; i < count && !quitRequested; i++)
			{
				RunFrame();
			}
		}
		
		public static void RunFrame()
		{
			Time.frameCount++;
			Time.realtimeSinceStartup += frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			
			List<MonoBehaviour> active = ActiveBehaviours();
			foreach(MonoBehaviour behaviour in active)
			{
				if(!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
			}
			foreach(MonoBehaviour behaviour in active)
			{
				behaviour.Call("Update", null);
			}
			
			foreach(Invocation invocation in invokes.ToArray())
			{
				if(invocation.time <= Time.time && invokes.Remove(invocation))
				{
					invocation.target.Call(invocation.methodName, null);
				}
			}
			
			foreach(Routine routine in routines.ToArray())
			{
				if(Time.frameCount > routine.yieldFrame && Time.time >= routine.resumeTime)
				{
					routine.Step();
				}
			}
			
			foreach(Object found in Object.FindObjectsOfType(typeof(Animation)))
			{
				((Animation)found).Advance(Time.deltaTime);
			}
			
			// A touch lifted this frame gets one pass of its own first, in which a button under
			// it can answer; the pass after it is the one drawn.
			if(Input.WasReleased())
			{
				GUI.BeginPass(true);
				SendToAll("OnGUI", null);
			}
			GUI.BeginPass(false);
			SendToAll("OnGUI", null);
			
			Input.EndFrame();
		}
	}
	
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float realtimeSinceStartup;
		public static int frameCount;
		
		// The scaled clock that waits and timed calls follow.
		internal static float time;
	}
	
	public class WaitForSeconds
	{
		internal float seconds;
		
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
	
	// Done at once; a coroutine that yields it resumes on the next frame.
	public class AsyncOperation
	{
	}
}
