// Part of the stand-in for the Unity engine (not Unity itself): art, sound and their holders. Resources.Load
// hands out blank placeholders named by the path's last part; Texture, Material, Renderer, TextMesh,
// Camera, AudioClip, AudioSource and AudioListener only keep their state (nothing is drawn or heard).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		internal static void Clear() { loaded.Clear(); }

		// The asset type comes from the path's first folder.
		public static Object Load(string path)
		{
			string folder = path.Split('/')[0].ToLowerInvariant();
			Type type = folder == "prefabs" ? typeof(GameObject)
				: folder == "skybox" || folder == "materials" ? typeof(Material)
				: folder == "animationclips" ? typeof(AnimationClip)
				: folder == "sounds" || folder == "audio" ? typeof(AudioClip)
				: typeof(Texture2D);
			return Load(path, type);
		}

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		static Object Load(string path, Type type)
		{
			string key = type.FullName + ":" + path;
			Object found;
			if (loaded.TryGetValue(key, out found) && !Object.Dead(found))
				return found;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			Object made;
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				// A prefab: a template outside the scene, so nothing finds or runs it; Instantiate makes live copies.
				GameObject template = new GameObject(name, false);
				made = type == typeof(GameObject) ? template : (Object)Engine.AddComponent(template, type);
			}
			else if (type == typeof(Texture2D) || type == typeof(Texture))
				made = new Texture2D(64, 64);
			else
				made = (Object)Activator.CreateInstance(type, true);
			made.name = name;
			loaded[key] = made;
			return made;
		}
	}

	public class Texture : Object
	{
		internal int w, h;
		protected Texture() { }
		public int width { get { return w; } }
		public int height { get { return h; } }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			w = width;
			h = height;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		internal Material() { color = Color.white; }

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			color = source.color;
			offsets = new Dictionary<string, Vector2>(source.offsets);
			scales = new Dictionary<string, Vector2>(source.scales);
		}

		public Texture mainTexture { get; set; }
		public Color color { get; set; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
	}

	public class Renderer : Component
	{
		Material shared;
		bool own;

		public bool enabled { get; set; } = true;

		// The first read makes this renderer its own copy, as Unity does.
		public Material material
		{
			get
			{
				if (!own)
				{
					shared = shared is null ? new Material() : new Material(shared) { name = shared.name + " (Instance)" };
					own = true;
				}
				return shared;
			}
			set
			{
				shared = value;
				own = false;
			}
		}

		internal override void AfterClone() { own = false; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class Camera : Behaviour
	{
		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (Component c in Engine.components)
					if (c is Camera && !c.destroyed && ((Camera)c).on && c.go.activeInHierarchy && c.go.tag == "MainCamera")
						return (Camera)c;
				return null;
			}
		}
	}

	public sealed class AudioClip : Object
	{
		internal AudioClip() { }
	}

	public class AudioSource : Behaviour
	{
		bool playing;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get { return playing; } }

		public void Play() { playing = !(clip is null); }

		public void Stop() { playing = false; }
	}

	public class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}
}
