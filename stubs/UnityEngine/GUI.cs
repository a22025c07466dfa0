// Part of the stand-in for the Unity engine (not Unity itself): immediate-mode GUI. Nothing is drawn;
// every Label, Button, DrawTexture and Toggle is recorded in Engine.Drawn with its final screen rect
// (after groups, scroll views and GUI.matrix), which is the renderer's stand-in. A button is clicked
// when the frame's pointer release and the press before it both fall inside its rect; the first
// such button or toggle in the frame takes the click.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// One thing drawn in a frame (not Unity's).
	public sealed class GUIRecord
	{
		public string kind;     // "label", "button", "texture", "toggle", or "text" for a TextMesh in view
		public string text;     // the text, or the texture's name; "" for none
		public Rect rect;       // screen pixels, origin at the top left
		public int fontSize;    // the label style's font size
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();

		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		struct Region
		{
			public Vector2 offset;   // where (0,0) of the contents lies, in GUI space
			public Rect clip;        // the visible part, in GUI space
			public bool clipped;
		}

		static readonly List<Region> regions = new List<Region>();

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static bool enabled { get; set; } = true;
		public static int depth { get; set; }

		// Each OnGUI call starts with Unity's fresh state.
		internal static void BeginLayer()
		{
			matrix = Matrix4x4.identity;
			enabled = true;
			regions.Clear();
		}

		static Region Top() { return regions.Count == 0 ? new Region() : regions[regions.Count - 1]; }

		static Rect ToScreen(Rect r)
		{
			Matrix4x4 m = matrix;
			return new Rect(r.x * m.m00 + m.m03, r.y * m.m11 + m.m13, r.width * m.m00, r.height * m.m11);
		}

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0f, Math.Min(a.xMax, b.xMax) - x), Math.Max(0f, Math.Min(a.yMax, b.yMax) - y));
		}

		// Records a control; false if it lies wholly outside the clip region (then it is neither drawn nor clickable).
		static bool Place(string kind, Rect position, string text, int fontSize, out bool clicked)
		{
			clicked = false;
			Region top = Top();
			Rect abs = new Rect(position.x + top.offset.x, position.y + top.offset.y, position.width, position.height);
			if (top.clipped && (abs.xMax <= top.clip.x || abs.x >= top.clip.xMax || abs.yMax <= top.clip.y || abs.y >= top.clip.yMax))
				return false;
			GUIRecord record = new GUIRecord();
			record.kind = kind;
			record.text = text ?? "";
			record.rect = ToScreen(abs);
			record.fontSize = fontSize;
			Engine.Drawn.Add(record);
			// Like Unity's hot control, the first button or toggle that takes the click uses it up.
			if (enabled && Input.clickNow && (kind == "button" || kind == "toggle"))
			{
				Vector2 down = Input.guiDown, up = Input.guiUp;
				clicked = record.rect.Contains(down) && record.rect.Contains(up);
				if (clicked && top.clipped)
				{
					Rect clip = ToScreen(top.clip);
					clicked = clip.Contains(down) && clip.Contains(up);
				}
				if (clicked)
					Input.clickNow = false;
			}
			return true;
		}

		static string NameOf(Texture t) { return t is null ? "" : t.name; }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			bool clicked;
			Place("label", position, text, style == null ? 0 : style.fontSize, out clicked);
		}

		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			bool clicked;
			Place("button", position, text, 0, out clicked);
			return clicked;
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			bool clicked;
			Place("button", position, NameOf(image), 0, out clicked);
			return clicked;
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			bool clicked;
			Place("toggle", position, text, 0, out clicked);
			return clicked ? !value : value;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			bool clicked;
			Place("texture", position, NameOf(image), 0, out clicked);
		}

		static void Push(Rect area, Vector2 scroll)
		{
			Region top = Top();
			Rect abs = new Rect(area.x + top.offset.x, area.y + top.offset.y, area.width, area.height);
			Region r = new Region();
			r.offset = new Vector2(abs.x - scroll.x, abs.y - scroll.y);
			r.clip = top.clipped ? Intersect(top.clip, abs) : abs;
			r.clipped = true;
			regions.Add(r);
		}

		static void Pop()
		{
			if (regions.Count > 0)
				regions.RemoveAt(regions.Count - 1);
		}

		public static void BeginGroup(Rect position) { Push(position, Vector2.zero); }
		public static void BeginGroup(Rect position, string text) { Push(position, Vector2.zero); }
		public static void EndGroup() { Pop(); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Push(clientRect, Vector2.zero);
			try
			{
				func(id);
			}
			finally
			{
				Pop();
			}
			return clientRect;
		}

		// The scroll position is kept within the contents, as Unity's scroll bars keep it.
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0f, Math.Max(0f, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Math.Max(0f, viewRect.height - position.height));
			Push(position, new Vector2(scrollPosition.x + viewRect.x, scrollPosition.y + viewRect.y));
			return scrollPosition;
		}

		public static void EndScrollView() { Pop(); }
	}
}
