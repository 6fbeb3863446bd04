// Plain stand-in for the Unity engine, not the engine itself: the immediate-mode GUI. Each frame's
// drawing pass is written down as a list of labels and textures with their rects on screen, and a
// touch lifted in a frame gets a pass of its own, in which the first button under it answers.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft = 0,
		UpperCenter = 1,
		UpperRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
		LowerLeft = 6,
		LowerCenter = 7,
		LowerRight = 8
	}
	
	public class Font : Object
	{
		public int size = 12;
	}
	
	public class GUIContent
	{
		public string text;
		
		public GUIContent(string text)
		{
			this.text = text;
		}
	}
	
	public class GUIStyle
	{
		public Font font;
		public TextAnchor alignment;
		
		// Each character advances half the font's size, and each line is the font's size high.
		public Vector2 CalcSize(GUIContent content)
		{
			int longest = 0;
			string[] lines = content.text.Split('\n');
			foreach(string line in lines)
			{
				longest = System.Math.Max(longest, line.Length);
			}
			return new Vector2(longest * font.size * 0.5f, lines.Length * font.size);
		}
	}
	
	// A label's text or a texture's name, where it was drawn on screen, its opacity and its
	// content colour.
	public struct DrawnItem
	{
		public string text;
		public string texture;
		public Rect rect;
		public float alpha;
		public Color contentColor;
	}
	
	public static class GUI
	{
		public static Color color = Color.white;
		public static Color contentColor = Color.white;
		
		// What the last drawing pass drew, in order.
		public static readonly List<DrawnItem> drawn = new List<DrawnItem>();
		
		private static bool clickPass;
		private static bool clickPending;
		private static Vector2 offset;
		private static Stack<Vector2> groups = new Stack<Vector2>();
		
		internal static void BeginPass(bool forClick)
		{
			clickPass = forClick;
			clickPending = forClick;
			offset = new Vector2(0f, 0f);
			groups.Clear();
			color = Color.white;
			contentColor = Color.white;
			if(!forClick)
			{
				drawn.Clear();
			}
		}
		
		private static Rect OnScreen(Rect position)
		{
			return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
		}
		
		private static void Draw(Rect position, string text, Texture image)
		{
			if(!clickPass)
			{
				drawn.Add(new DrawnItem { text = text, texture = image != null ? image.name : null, rect = OnScreen(position), alpha = color.a * contentColor.a, contentColor = contentColor });
			}
		}
		
		private static bool Clicked(Rect position)
		{
			if(clickPending && OnScreen(position).Contains(Input.GUIPoint()))
			{
				clickPending = false;
				return true;
			}
			return false;
		}
		
		public static void Label(Rect position, string text)
		{
			Draw(position, text, null);
		}
		
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw(position, text, null);
		}
		
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if(text.Length > 0)
			{
				Draw(position, text, null);
			}
			return Clicked(position);
		}
		
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw(position, null, image);
			return Clicked(position);
		}
		
		public static void DrawTexture(Rect position, Texture image)
		{
			Draw(position, null, image);
		}
		
		public static void Box(Rect position, string text)
		{
			Draw(position, text, null);
		}
		
		// Nothing drags it, so it keeps its value.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			return value;
		}
		
		// What is drawn inside a group is offset by the group's corner.
		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}
		
		public static void EndGroup()
		{
			offset = groups.Pop();
		}
	}
}
