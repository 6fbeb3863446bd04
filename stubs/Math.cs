// Plain stand-in for the Unity engine, not the engine itself: vectors, colours, rectangles,
// Mathf, Random, and raycasts against the scene's box colliders.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		
		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
		
		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public float this[int index]
		{
			get { return index == 0 ? x : (index == 1 ? y : z); }
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
	}
	
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
	
	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;
		
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}
		
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0f, 1f);
		}
		
		public static float Sin(float f)
		{
			return (float)System.Math.Sin(f);
		}
		
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}
	}
	
	public static class Random
	{
		private static System.Random generator = new System.Random();
		
		public static float value { get { return (float)generator.NextDouble(); } }
		
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
		
		// The maximum is exclusive, as in Unity.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
	
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}
	
	public struct RaycastHit
	{
		public Collider collider;
		
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}
	
	public static class Physics
	{
		// Hits the nearest enabled collider on an active object whose box the ray passes through.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach(Object found in Object.FindObjectsOfType(typeof(Collider)))
			{
				Collider collider = (Collider)found;
				float distance;
				if(collider.enabled && collider.gameObject.active && collider.Intersects(ray, out distance) && distance < nearest)
				{
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
