// Part of the stand-in for the Unity engine (not Unity itself): the application and the device.
// Application (deferred scene loads through Engine's registered builders, Quit, OpenURL, reachability),
// Screen, SleepTimeout, SystemInfo (read from this machine), RenderSettings, and
// AndroidJavaClass/AndroidJavaObject, which answer default values since there is no Android here.
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		// Takes effect at the start of the next frame.
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static bool isLoadingLevel { get { return Engine.pendingScene != null; } }
		public static bool isEditor { get { return false; } }

		public static void Quit() { Engine.Quit(); }

		public static void OpenURL(string url)
		{
			Engine.OpenedUrls.Add(url);
			Debug.Output.WriteLine("OpenURL: " + url);
		}

		public static NetworkReachability internetReachability
		{
			get
			{
				try
				{
					return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				}
				catch (Exception)
				{
					return NetworkReachability.NotReachable;
				}
			}
		}
	}

	public static class Screen
	{
		static int w = 960, h = 640;

		public static int width { get { return w; } }
		public static int height { get { return h; } }
		public static int sleepTimeout { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			w = width;
			h = height;
		}
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
	}

	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
