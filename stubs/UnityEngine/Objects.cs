// Part of the stand-in for the Unity engine (not Unity itself): the scene objects. Object (with Unity's
// rule that a destroyed object equals null), GameObject, Component, Behaviour, MonoBehaviour, Transform
// and the two inspector attributes. The player loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal int id = ++lastId;
		internal bool destroyed, dying;
		string objectName = "";

		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return objectName; }
		internal virtual void SetName(string value) { objectName = value ?? ""; }

		internal static bool Dead(Object o) { return o is null || o.destroyed; }

		internal Object ShallowCopy()
		{
			Object copy = (Object)MemberwiseClone();
			copy.id = ++lastId;
			copy.destroyed = copy.dying = false;
			return copy;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (a is null || b is null)
				return Dead(a) && Dead(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object))
				return false;
			return this == (Object)other;
		}

		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { if (!Dead(obj)) Engine.DestroyLater(obj); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go is null && target is Component)
				go = ((Component)target).go;
			if (!Dead(go))
				go.Root().keep = true;
		}

		public static Object Instantiate(Object original) { return Engine.Clone(original); }
		public static Object FindObjectOfType(Type type) { return Engine.FindOfType(type); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool activeFlag = true, inScene = true, keep;
		string tagName = "Untagged";
		readonly Transform tr;

		public GameObject() : this("New Game Object", true) { }
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			tr = new Transform();
			tr.go = this;
			comps.Add(tr);
			Engine.Register(this);
			Engine.Register(tr);
		}

		public Transform transform { get { return tr; } }
		public string tag { get { return tagName; } set { tagName = value ?? "Untagged"; } }
		public bool activeSelf { get { return activeFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				GameObject g = this;
				while (true)
				{
					if (g.destroyed || !g.activeFlag)
						return false;
					if (g.tr.parentT is null)
						return g.inScene;
					g = g.tr.parentT.go;
				}
			}
		}

		internal GameObject Root()
		{
			Transform t = tr;
			while (!(t.parentT is null))
				t = t.parentT;
			return t.go;
		}

		public void SetActive(bool value)
		{
			if (destroyed || activeFlag == value)
				return;
			bool was = activeInHierarchy;
			activeFlag = value;
			Engine.ActiveChanged(this, was);
		}

		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T)); }

		public T GetComponent<T>()
		{
			foreach (Component c in comps)
				if (c is T && !c.destroyed)
					return (T)(object)c;
			return default(T);
		}

		/// <summary>
		/// Only an object whose whole name equals the argument is matched, so a name containing '/'
		/// is not followed as a path. Unity's GameObject.Find follows it through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.Find(g => g.name == name && g.activeInHierarchy); }
		/// <summary>
		/// Any tag string is accepted here, and a tag that is not defined simply gives null (or an
		/// empty array from FindGameObjectsWithTag). Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(g => g.tagName == tag && g.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(g => g.tagName == tag && g.activeInHierarchy).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public Transform transform { get { return go.transform; } }
		public GameObject gameObject { get { return go; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }

		internal override string GetName() { return go is null ? "" : go.name; }
		internal override void SetName(string value) { if (!(go is null)) go.name = value; }

		// Called on a copy made by Instantiate, to give it its own copies of inner state.
		internal virtual void AfterClone() { }
	}

	public class Behaviour : Component
	{
		internal bool on = true;

		public bool enabled
		{
			get { return on; }
			// Turning a behaviour off sends no OnDisable here. Unity calls OnDisable when an
			// enabled behaviour on an active object is disabled.
			set
			{
				if (on == value)
					return;
				on = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (value && !(mb is null) && mb.awoken && !destroyed && go.activeInHierarchy)
					Engine.Send(mb, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			IEnumerator routine = Engine.CallForResult(this, methodName) as IEnumerator;
			if (routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke(string methodName) { Engine.CancelInvokes(this, methodName); }
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 pos;
		Quaternion rot = Quaternion.identity;

		internal Transform() { }

		public Vector3 position
		{
			get { return pos; }
			set
			{
				Vector3 delta = value - pos;
				pos = value;
				foreach (Transform c in children)
					c.Shift(delta);
			}
		}

		public Quaternion rotation
		{
			get { return rot; }
			set
			{
				Quaternion change = value * Quaternion.Inverse(rot);
				rot = value;
				foreach (Transform c in children)
					c.Turn(pos, change);
			}
		}

		// Children keep their place relative to the parent: moving or turning a transform carries them along.
		void Shift(Vector3 delta)
		{
			pos = pos + delta;
			foreach (Transform c in children)
				c.Shift(delta);
		}

		void Turn(Vector3 pivot, Quaternion change)
		{
			pos = pivot + change * (pos - pivot);
			rot = (change * rot).Normalized();
			foreach (Transform c in children)
				c.Turn(pivot, change);
		}

		internal void CopyPlace(Transform from) { pos = from.pos; rot = from.rot; }

		public Vector3 forward { get { return rot * Vector3.forward; } }

		public Transform parent { get { return parentT; } set { SetParent(value); } }
		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform newParent)
		{
			if (ReferenceEquals(newParent, parentT) || ReferenceEquals(newParent, this))
				return;
			for (Transform t = newParent; !(t is null); t = t.parentT)
				if (ReferenceEquals(t, this))
					return;
			bool was = go.activeInHierarchy;
			if (!(parentT is null))
				parentT.children.Remove(this);
			parentT = newParent;
			if (!(newParent is null))
				newParent.children.Add(this);
			Engine.ActiveChanged(go, was);
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
				if ((t = t.children.Find(c => c.name == part)) is null)
					return null;
			return t;
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 dir = worldPosition - pos;
			if (dir.sqrMagnitude > 0f)
				rotation = Quaternion.LookRotation(dir);
		}

		public void Rotate(Vector3 eulers) { rotation = rot * Quaternion.Euler(eulers); }
		public void Translate(Vector3 translation) { position = pos + rot * translation; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
