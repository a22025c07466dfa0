// Part of the stand-in for the Unity engine (not Unity itself): the player loop. Engine is the one entry
// that is not Unity's: it runs a frame (scene load, Awake/OnEnable/Start, FixedUpdate with the Rigidbody
// step, Update, coroutines, Invoke, animation, LateUpdate, OnGUI, deferred Destroy), takes the typed input
// and contacts, and keeps what a run or a test inspects. Also here: Coroutine, WaitForSeconds, Time, Debug.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Real seconds per frame: every frame is this long, so a run repeats exactly.
		public const double FrameSeconds = 0.02;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, GameObject> contacts = new Dictionary<string, GameObject>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static string pendingScene;
		internal static double time, unscaledTime, fixedAccum, fixedStep = 0.02;
		internal static float timeScale = 1f, frameScale = 1f;
		internal static int frameCount;
		internal static bool inFixed;
		static bool inFrame;

		public static List<Exception> Errors { get; } = new List<Exception>();
		public static List<string> OpenedUrls { get; } = new List<string>();
		public static List<GUIRecord> Drawn { get; } = new List<GUIRecord>();
		public static List<GUIRecord> LastDrawn { get; private set; } = new List<GUIRecord>();
		public static string CurrentScene { get; private set; } = "";
		public static bool QuitRequested { get; internal set; }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		public static void Frame()
		{
			if (inFrame)
				throw new InvalidOperationException("Engine.Frame() was called from inside a frame.");
			inFrame = true;
			try
			{
				frameScale = timeScale;
				Input.NextFrame();
				if (pendingScene != null)
					LoadPending();
				StartAll();
				for (fixedAccum += FrameSeconds * frameScale; fixedAccum >= fixedStep - 1e-9; fixedAccum -= fixedStep)
				{
					inFixed = true;
					Broadcast("FixedUpdate");
					foreach (Component c in components.ToArray())
						if (c is Rigidbody && Live(c))
							((Rigidbody)c).Step((float)fixedStep);
					inFixed = false;
				}
				Broadcast("Update");
				RunCoroutines();
				RunInvokes();
				foreach (Component c in components.ToArray())
					if (c is Animation && Live(c) && ((Animation)c).on)
						((Animation)c).Advance((float)(FrameSeconds * frameScale));
				Broadcast("LateUpdate");
				Drawn.Clear();
				// OnGUI is sent once per frame in this stub. Unity calls OnGUI at least twice per
				// frame, once for the Layout event and once for Repaint, plus once more for each
				// input event, so GUI code that counts its own calls or changes state on each call
				// runs fewer times here than in Unity.
				Broadcast("OnGUI");
				GUI.BeginLayer();
				// 3D text in view is recorded too, as kind "text" with no screen rect.
				foreach (Component c in components)
					if (c is TextMesh && Live(c))
						Drawn.Add(new GUIRecord { kind = "text", text = ((TextMesh)c).text });
				LastDrawn = new List<GUIRecord>(Drawn);
				FlushDestroys();
				time += FrameSeconds * frameScale;
				unscaledTime += FrameSeconds;
				frameCount++;
			}
			finally
			{
				inFixed = inFrame = false;
			}
		}

		// Tears everything down at once, running no game code, so a test can start the game again.
		public static void Reset()
		{
			if (inFrame)
				throw new InvalidOperationException("Engine.Reset() was called from inside a frame.");
			foreach (GameObject g in objects)
				g.destroyed = true;
			foreach (Component c in components)
				c.destroyed = true;
			objects.Clear();
			components.Clear();
			doomed.Clear();
			routines.Clear();
			invokes.Clear();
			contacts.Clear();
			Resources.Clear();
			Input.Clear();
			GUI.BeginLayer();
			Drawn.Clear();
			LastDrawn = new List<GUIRecord>();
			Errors.Clear();
			OpenedUrls.Clear();
			pendingScene = null;
			CurrentScene = "";
			QuitRequested = false;
			time = unscaledTime = fixedAccum = 0;
			frameCount = 0;
			timeScale = frameScale = 1f;
			Random.InitState(0);
			AudioListener.pause = false;
		}

		// The contact report typed as `touch TAG`: the target meets a collider carrying that tag, a solid one
		// (OnCollisionEnter) or a trigger it passes through (OnTriggerEnter, then OnTriggerExit). The collider's
		// object is kept outside the scene, so Find and FindGameObjectsWithTag never see it.
		public static void Touch(GameObject target, string tag, bool isTrigger)
		{
			if (Object.Dead(target) || !target.activeInHierarchy)
				return;
			GameObject other;
			if (!contacts.TryGetValue(tag, out other) || Object.Dead(other))
			{
				contacts[tag] = other = new GameObject(tag, false);
				other.tag = tag;
				AddComponent(other, typeof(Collider));
			}
			Collider collider = other.GetComponent<Collider>();
			if (!isTrigger)
			{
				Deliver(target, "OnCollisionEnter", new Collision(collider));
				return;
			}
			Deliver(target, "OnTriggerEnter", collider);
			Deliver(target, "OnTriggerExit", collider);
		}

		static void Deliver(GameObject target, string message, object arg)
		{
			foreach (Component c in target.comps.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && !c.destroyed)
					Send((MonoBehaviour)c, message, arg);
		}

		// Typed input, screen pixels with the origin at the top left. Each event is the input of one frame.
		public static void PointerDown(float x, float y) { Input.Queue(Input.Down, x, y); }
		public static void PointerMove(float x, float y) { Input.Queue(Input.Move, x, y); }
		public static void PointerUp(float x, float y) { Input.Queue(Input.Up, x, y); }
		public static void PressEscape() { Input.Queue(Input.Escape, 0f, 0f); }

		// ---- objects ----

		internal static void Register(GameObject g) { objects.Add(g); }
		internal static void Register(Component c) { components.Add(c); }
		static bool Live(Component c) { return !c.destroyed && c.go.activeInHierarchy; }

		internal static Component AddComponent(GameObject g, Type type)
		{
			if (Object.Dead(g))
				throw new InvalidOperationException("AddComponent on a destroyed GameObject.");
			if (type == typeof(Transform))
				return g.transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = g;
			g.comps.Add(c);
			Register(c);
			if (c is MonoBehaviour && g.activeInHierarchy)
				Wake((MonoBehaviour)c);
			return c;
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (mb.on && Live(mb))
				Send(mb, "OnEnable");
		}

		static void WakeTree(GameObject g)
		{
			foreach (Component c in g.comps.ToArray())
				if (c is MonoBehaviour && Live(c))
					Wake((MonoBehaviour)c);
			foreach (Transform child in g.transform.children.ToArray())
				if (child.go.activeInHierarchy)
					WakeTree(child.go);
		}

		internal static void ActiveChanged(GameObject g, bool was)
		{
			bool now = g.activeInHierarchy;
			if (now && !was)
				WakeTree(g);
			else if (was && !now)
				foreach (Coroutine r in routines)
					r.done |= !r.owner.go.activeInHierarchy;
		}

		internal static void DestroyLater(Object o)
		{
			if (!doomed.Contains(o))
				doomed.Add(o);
		}

		// Destroyed later this frame: it gets no Start, Update or OnGUI any more.
		static bool Doomed(Component c)
		{
			if (doomed.Contains(c))
				return true;
			for (Transform t = c.go.transform; !(t is null); t = t.parentT)
				if (doomed.Contains(t.go))
					return true;
			return false;
		}

		// OnDestroy is called while the object still counts as alive, then it and its children are gone.
		internal static void DestroyNow(Object o)
		{
			if (Object.Dead(o) || o.dying)
				return;
			if (o is Transform)
			{
				Debug.LogError("Can't destroy the Transform of '" + o.name + "'; destroy the GameObject instead.");
				return;
			}
			GameObject g = o as GameObject;
			List<Object> gone = new List<Object>();
			if (g is null)
				gone.Add(o);
			else
				Collect(g, gone);
			foreach (Object x in gone)
				x.dying = true;
			foreach (Object x in gone)
				if (x is MonoBehaviour && ((MonoBehaviour)x).awoken)
					Send((MonoBehaviour)x, "OnDestroy");
			foreach (Object x in gone)
				x.destroyed = true;
			if (o is Component)
				((Component)o).go.comps.Remove((Component)o);
			else if (!(g is null) && !(g.transform.parentT is null))
			{
				g.transform.parentT.children.Remove(g.transform);
				g.transform.parentT = null;
			}
		}

		static void Collect(GameObject g, List<Object> into)
		{
			into.Add(g);
			into.AddRange(g.comps);
			foreach (Transform child in g.transform.children)
				Collect(child.go, into);
		}

		static void FlushDestroys()
		{
			while (doomed.Count > 0)
			{
				Object[] batch = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in batch)
					DestroyNow(o);
			}
			objects.RemoveAll(g => g.destroyed);
			components.RemoveAll(c => c.destroyed);
			routines.RemoveAll(r => r.done);
			invokes.RemoveAll(i => i.cancelled);
		}

		// A copy of a GameObject's hierarchy (components copied field by field); for a Component, the
		// matching component of the copy; other objects are copied as they are.
		internal static Object Clone(Object original)
		{
			if (Object.Dead(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			Component comp = original as Component;
			GameObject source = comp is null ? original as GameObject : comp.go;
			if (source is null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject clone = CloneTree(source, null, source.name + "(Clone)");
			if (clone.activeInHierarchy)
				WakeTree(clone);
			return comp is null ? clone : (Object)clone.comps[source.comps.IndexOf(comp)];
		}

		static GameObject CloneTree(GameObject source, Transform parent, string name)
		{
			GameObject g = new GameObject(name, true);
			g.tag = source.tag;
			g.activeFlag = source.activeFlag;
			g.transform.CopyPlace(source.transform);
			g.transform.parentT = parent;
			if (!(parent is null))
				parent.children.Add(g.transform);
			foreach (Component c in source.comps)
			{
				if (c is Transform || c.destroyed)
					continue;
				// The copy takes every field of the source component as it is, private and
				// non-serialized ones included, and references to objects or components of the
				// source hierarchy still point at the source. Unity's Instantiate copies only
				// serialized fields, leaving the others at their defaults, and repoints references
				// inside the copied hierarchy to the matching parts of the copy.
				Component copy = (Component)c.ShallowCopy();
				copy.go = g;
				if (copy is MonoBehaviour)
					((MonoBehaviour)copy).awoken = ((MonoBehaviour)copy).started = false;
				copy.AfterClone();
				g.comps.Add(copy);
				Register(copy);
			}
			foreach (Transform child in source.transform.children.ToArray())
				CloneTree(child.go, g.transform, child.go.name);
			return g;
		}

		internal static Object FindOfType(Type type)
		{
			if (typeof(GameObject).IsAssignableFrom(type))
				return objects.Find(g => g.activeInHierarchy);
			return components.Find(c => type.IsInstanceOfType(c) && Live(c));
		}

		// ---- scenes and quitting ----

		static void LoadPending()
		{
			string name = pendingScene;
			pendingScene = null;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Report(new InvalidOperationException("Scene '" + name + "' couldn't be loaded: no builder is registered for it."), "LoadLevel");
				return;
			}
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.transform.parentT is null && g.inScene && !g.keep)
					DestroyNow(g);
			FlushDestroys();
			CurrentScene = name;
			try
			{
				build();
			}
			catch (Exception e)
			{
				Report(e, "scene builder '" + name + "'");
			}
		}

		internal static void Quit()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && Live(c))
					Send((MonoBehaviour)c, "OnApplicationQuit");
			PlayerPrefs.Save();
			// OnApplicationQuit is sent and PlayerPrefs is saved at the moment of the call, and
			// then only this flag is set. In this stub the game's objects stay alive, and any
			// later call to Frame keeps running Update, coroutines and the rest, whereas Unity
			// shuts the player down once it has quit.
			QuitRequested = true;
		}

		// ---- messages: methods found by name, private ones included, on the class or its bases ----

		static MethodInfo Method(Type type, string name, int args)
		{
			(Type, string, int) key = (type, name, args);
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = Array.Find(t.GetMethods(flags), m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == args);
			return methods[key] = found;
		}

		static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(mb, args);
			}
			catch (Exception e)
			{
				TargetInvocationException t = e as TargetInvocationException;
				Report(t != null && t.InnerException != null ? t.InnerException : e, mb.GetType().Name + "." + m.Name);
				return null;
			}
		}

		internal static void Report(Exception e, string where)
		{
			Errors.Add(e);
			Debug.Output.WriteLine("Exception in " + where + ": " + e);
		}

		// A Unity message: called if the class declares it; one returning IEnumerator runs as a coroutine.
		internal static void Send(MonoBehaviour mb, string message)
		{
			MethodInfo m = Method(mb.GetType(), message, 0);
			IEnumerator routine = m == null ? null : Call(mb, m, null) as IEnumerator;
			if (routine != null && !mb.destroyed)
				StartCoroutine(mb, routine, null);
		}

		static void Send(MonoBehaviour mb, string message, object arg)
		{
			MethodInfo m = Method(mb.GetType(), message, 1);
			if (m != null)
				Call(mb, m, new object[] { arg });
			else
				Send(mb, message);
		}

		internal static object CallForResult(MonoBehaviour mb, string name)
		{
			MethodInfo m = Method(mb.GetType(), name, 0);
			return m == null ? null : Call(mb, m, null);
		}

		// Active and enabled; Start is called first if it hasn't been.
		static bool Ready(MonoBehaviour mb)
		{
			if (!mb.awoken || !mb.on || !Live(mb) || Doomed(mb))
				return false;
			if (!mb.started)
			{
				mb.started = true;
				Send(mb, "Start");
			}
			return mb.on && Live(mb);
		}

		static void StartAll()
		{
			for (bool any = true; any; )
			{
				any = false;
				foreach (Component c in components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (!(mb is null) && !mb.started && mb.awoken && mb.on && Live(mb) && !Doomed(mb))
					{
						Ready(mb);
						any = true;
					}
				}
			}
		}

		// The message to every active, enabled behaviour that declares it, in the order they were added.
		static void Broadcast(string message)
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				MethodInfo m = mb is null ? null : Method(mb.GetType(), message, 0);
				if (m == null || !Ready(mb))
					continue;
				if (message == "OnGUI")
					GUI.BeginLayer();
				Call(mb, m, null);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string byName)
		{
			Coroutine c = new Coroutine();
			c.owner = mb;
			c.byName = byName;
			if (routine == null || Object.Dead(mb) || !mb.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + (Object.Dead(mb) ? "" : mb.name) + "' is inactive or destroyed.");
				c.done = true;
				return c;
			}
			c.stack.Push(routine);
			routines.Add(c);
			Step(c);
			return c;
		}

		// Runs a coroutine to its next wait; a yielded IEnumerator runs inside it to its end first.
		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Report(e, "coroutine of " + c.owner.GetType().Name);
					c.done = true;
					return;
				}
				if (c.done)
					return;
				if (!more)
				{
					c.stack.Pop();
					c.done = c.stack.Count == 0;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					c.stack.Push((IEnumerator)y);
					continue;
				}
				c.wait = y;
				c.resumeFrame = frameCount + 1;
				if (y is WaitForSeconds)
					c.until = time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in routines.ToArray())
			{
				if (c.done)
					continue;
				if (Object.Dead(c.owner) || !c.owner.go.activeInHierarchy)
					c.done = true;
				else if (frameCount >= c.resumeFrame
					&& !(c.wait is WaitForSeconds && time + 1e-6 < c.until)
					&& !(c.wait is Coroutine && !((Coroutine)c.wait).done)
					&& !(c.wait is AsyncOperation && !((AsyncOperation)c.wait).isDone))
					Step(c);
			}
			routines.RemoveAll(r => r.done);
		}

		internal static void StopCoroutines(MonoBehaviour mb, string byName)
		{
			foreach (Coroutine c in routines)
				if (ReferenceEquals(c.owner, mb) && (byName == null || c.byName == byName))
					c.done = true;
		}

		// ---- Invoke, in scaled time; it goes on while the object is inactive, and stops when it is destroyed ----

		sealed class Invocation
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public double due, rate;
			public bool cancelled;
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate)
		{
			MethodInfo m = Method(mb.GetType(), name, 0);
			if (m == null)
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
			else
				invokes.Add(new Invocation { owner = mb, method = m, due = time + delay, rate = rate });
		}

		internal static void CancelInvokes(MonoBehaviour mb, string name)
		{
			foreach (Invocation i in invokes)
				if (ReferenceEquals(i.owner, mb) && (name == null || i.method.Name == name))
					i.cancelled = true;
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				i.cancelled |= Object.Dead(i.owner);
				if (i.cancelled || time + 1e-6 < i.due)
					continue;
				i.due += i.rate;
				Call(i.owner, i.method, null);
			}
			invokes.RemoveAll(i => i.cancelled);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string byName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal double until;
		internal int resumeFrame;
		internal bool done;
		internal Coroutine() { }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.inFixed ? fixedDeltaTime : (float)(Engine.FrameSeconds * Engine.frameScale); } }
		public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = Math.Max(0f, value); } }
		/// <summary>
		/// In this stub fixedDeltaTime is read-only and always 0.02, so a game that sets it would
		/// not compile against it. Unity lets the property be set and then uses the new step for
		/// FixedUpdate and physics.
		/// </summary>
		public static float fixedDeltaTime { get { return (float)Engine.fixedStep; } }
		/// <summary>
		/// In this stub realtimeSinceStartup counts 0.02 per finished frame, ignoring timeScale,
		/// and does not read a clock. Unity's value comes from the real wall clock, so here it
		/// stands still within a frame and moves the same amount each frame however long the frame
		/// takes.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)Engine.unscaledTime; } }
	}

	public static class Debug
	{
		static TextWriter output = TextWriter.Null;

		// Where log lines go (not Unity's): quiet unless the start or a test sets it.
		public static TextWriter Output { get { return output; } set { output = value ?? TextWriter.Null; } }

		public static void Log(object message) { output.WriteLine(Text(message)); }
		public static void LogError(object message) { output.WriteLine("Error: " + Text(message)); }
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}
}
