// Plain stand-in for the Unity engine, not the engine itself: the components that the game's
// scripts use. Nothing is rendered and no physics runs; art and sounds are blank placeholders
// that keep only their names.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Behaviour
	{
		public Material material;
	}
	
	public class MeshRenderer : Renderer
	{
	}
	
	public class Material : Object
	{
		// Nothing is rendered; the last colour set is only kept.
		public Color color = Color.white;
		
		/// <summary>
		/// The property name is ignored, so every call sets color, unlike Unity, where the name
		/// picks a shader property and only "_Color" is what color reads and writes.
		/// </summary>
		public void SetColor(string propertyName, Color color)
		{
			this.color = color;
		}
	}
	
	public class Texture : Object
	{
	}
	
	public class AudioClip : Object
	{
	}
	
	public struct PlayedSound
	{
		public string clip;
		public float pitch;
	}
	
	// Every sound started is written down with its pitch, for the start to print.
	public class AudioSource : Behaviour
	{
		public static readonly List<PlayedSound> played = new List<PlayedSound>();
		
		public float pitch = 1f;
		public AudioClip clip;
		public bool isPlaying;
		
		public void PlayOneShot(AudioClip oneShotClip)
		{
			played.Add(new PlayedSound { clip = oneShotClip.name, pitch = pitch });
		}
		
		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false once the clip has
		/// finished.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			PlayOneShot(clip);
		}
		
		public void Stop()
		{
			isPlaying = false;
		}
	}
	
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
	
	public class ParticleAnimator : Component
	{
		private Color[] colors = new Color[5];
		
		// Read and written as a copy, as in Unity.
		public Color[] colorAnimation
		{
			get { return (Color[])colors.Clone(); }
			set { colors = (Color[])value.Clone(); }
		}
	}
	
	public class ParticleEmitter : Component
	{
		/// <summary>
		/// Emits no particles, unlike Unity's legacy emitter.
		/// </summary>
		public void Emit()
		{
		}
	}
	
	// A box around the object's position.
	public class Collider : Behaviour
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
		
		internal bool Intersects(Ray ray, out float distance)
		{
			Vector3 min = transform.position + center - size * 0.5f;
			Vector3 max = transform.position + center + size * 0.5f;
			float near = 0f;
			float far = float.MaxValue;
			distance = 0f;
			for(int axis = 0; axis < 3; axis++)
			{
				float origin = ray.origin[axis];
				float direction = ray.direction[axis];
				if(Mathf.Abs(direction) < 0.000001f)
				{
					if(origin < min[axis] || origin > max[axis])
					{
						return false;
					}
					continue;
				}
				float t1 = (min[axis] - origin) / direction;
				float t2 = (max[axis] - origin) / direction;
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
				if(near > far)
				{
					return false;
				}
			}
			distance = near;
			return true;
		}
	}
	
	// An orthographic camera looking along +z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		
		private float WorldUnitsPerPixel()
		{
			return orthographicSize * 2f / Screen.height;
		}
		
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 offset = position - transform.position;
			float units = WorldUnitsPerPixel();
			return new Vector3(offset.x / units + Screen.width * 0.5f, offset.y / units + Screen.height * 0.5f, offset.z);
		}
		
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float units = WorldUnitsPerPixel();
			return transform.position + new Vector3((position.x - Screen.width * 0.5f) * units, (position.y - Screen.height * 0.5f) * units, position.z);
		}
		
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), new Vector3(0f, 0f, 1f));
		}
	}
	
	public class AnimationClip : Object
	{
		public float length = 1f;
	}
	
	public class AnimationState
	{
		public float length;
		internal float time;
		internal bool playing;
	}
	
	// Clips play once through their length; nothing moves.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		
		public void AddClip(AnimationClip newClip, string newName)
		{
			states[newName] = new AnimationState { length = newClip.length };
		}
		
		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out AnimationState state) ? state : null; }
		}
		
		public bool Play()
		{
			return Play(clip.name);
		}
		
		public bool Play(string name)
		{
			Stop();
			return Blend(name, 1f, 0f);
		}
		
		// A clip already playing goes on; another one takes over.
		public void CrossFade(string name, float fadeLength)
		{
			// fadeLength is ignored: the new clip starts at once, unlike Unity, which fades it in
			// over that time.
			if(!IsPlaying(name))
			{
				Play(name);
			}
		}
		
		public bool Blend(string name, float targetWeight, float fadeLength)
		{
			AnimationState state = this[name];
			if(state == null)
			{
				return false;
			}
			state.time = 0f;
			state.playing = true;
			return true;
		}
		
		public void Stop()
		{
			foreach(AnimationState state in states.Values)
			{
				state.playing = false;
			}
		}
		
		public bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return state != null && state.playing;
		}
		
		internal void Advance(float deltaTime)
		{
			foreach(AnimationState state in states.Values)
			{
				state.time += deltaTime;
				if(state.time >= state.length)
				{
					state.playing = false;
				}
			}
		}
		
		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			foreach(KeyValuePair<string, AnimationState> pair in states)
			{
				copy.states[pair.Key] = new AnimationState { length = pair.Value.length, time = pair.Value.time, playing = pair.Value.playing };
			}
			return copy;
		}
	}
}
