// Part of the stand-in for the Unity engine (not Unity itself): Input, fed by the start through
// Engine.PointerDown/PointerMove/PointerUp/PressEscape. One pointer that is both the mouse and a single
// touch; each fed event is the input of one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Escape = 27 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal const int Down = 0, Move = 1, Up = 2, Escape = 3;

		struct Event
		{
			public int kind;
			public float x, y;
		}

		static readonly Queue<Event> pending = new Queue<Event>();
		static bool held, touching, downNow, upNow, escapeNow;
		static Vector2 pointer, delta;
		static TouchPhase phase;

		// For GUI clicks, in screen pixels with the origin at the top left.
		internal static bool clickNow;
		internal static Vector2 guiDown, guiUp;

		public static bool multiTouchEnabled { get; set; } = true;

		internal static void Queue(int kind, float x, float y)
		{
			Event e = new Event();
			e.kind = kind;
			e.x = x;
			e.y = y;
			pending.Enqueue(e);
		}

		internal static void Clear()
		{
			pending.Clear();
			held = touching = downNow = upNow = escapeNow = clickNow = false;
			pointer = delta = guiDown = guiUp = Vector2.zero;
			multiTouchEnabled = true;
		}

		internal static void NextFrame()
		{
			downNow = upNow = escapeNow = clickNow = false;
			delta = Vector2.zero;
			if (touching && phase == TouchPhase.Ended)
				touching = false;
			if (touching)
				phase = TouchPhase.Stationary;
			if (pending.Count == 0)
				return;
			Event e = pending.Dequeue();
			Vector2 p = new Vector2(e.x, Screen.height - e.y);
			switch (e.kind)
			{
				case Down:
					held = touching = downNow = true;
					phase = TouchPhase.Began;
					pointer = p;
					guiDown = new Vector2(e.x, e.y);
					break;
				case Move:
					if (held)
					{
						delta = p - pointer;
						phase = TouchPhase.Moved;
					}
					pointer = p;
					break;
				case Up:
					if (held)
					{
						delta = p - pointer;
						phase = TouchPhase.Ended;
						upNow = clickNow = true;
						guiUp = new Vector2(e.x, e.y);
					}
					held = false;
					pointer = p;
					break;
				case Escape:
					escapeNow = true;
					break;
			}
		}

		public static Vector3 mousePosition { get { return new Vector3(pointer.x, pointer.y, 0f); } }
		/// <summary>
		/// Only button 0 is ever reported here, and any other number gives false, unlike Unity,
		/// which also reports the right (1) and middle (2) mouse buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && downNow; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upNow; }
		/// <summary>
		/// Only Escape can read as pressed here, and every other key gives false, unlike Unity,
		/// which reports any key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escapeNow; }

		/// <summary>
		/// There is at most one touch here, unlike Unity, which counts every finger on the screen.
		/// </summary>
		public static int touchCount { get { return touching ? 1 : 0; } }
		public static Touch[] touches { get { return touching ? new Touch[] { GetTouch(0) } : new Touch[0]; } }

		public static Touch GetTouch(int index)
		{
			if (!touching || index != 0)
				throw new ArgumentOutOfRangeException("index", "Index out of bounds.");
			Touch t = new Touch();
			t.position = pointer;
			t.deltaPosition = delta;
			t.deltaTime = (float)Engine.FrameSeconds;
			t.phase = phase;
			return t;
		}
	}
}
