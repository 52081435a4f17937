// Part of the engine stand-in (UnityEngine): time, input, screen, application, saved preferences, resources and logs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static float delta;
		internal static int frames;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return delta; } }
		public static int frameCount { get { return frames; } }
		/// <summary>
		/// Fixed at 0.02 and read-only in this stub; Unity's fixedDeltaTime also starts at 0.02 but
		/// can be set.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale = 1;
		/// <summary>When above 0, each frame lasts 1/captureFramerate seconds.</summary>
		public static int captureFramerate;
	}

	public enum KeyCode { None = 0, A = 97 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Fed by the host through Host's input fields.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
		public static bool GetMouseButton(int button) { return Host.mouseButtons[button]; }
		/// <summary>True only in the frame the press began.</summary>
		public static bool GetMouseButtonDown(int button) { return Host.mouseButtons[button] && !Host.lastMouseButtons[button]; }
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
		public static int touchCount { get { return Host.touches.Length; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static Vector3 acceleration { get { return Host.acceleration; } }
		public static string inputString { get { return Host.inputString; } }
	}

	public static class iPhoneInput
	{
		public static Vector3 acceleration { get { return Input.acceleration; } }
	}

	public static class iPhoneUtils
	{
		/// <summary>
		/// Only counts the call in Host.Vibrations, where Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Host.Vibrations++; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get { return Host.screenWidth; } }
		public static int height { get { return Host.screenHeight; } }
		public static bool lockCursor;
		public static bool showCursor = true;
		public static int sleepTimeout;
	}

	public static class SystemInfo
	{
		public static int maxTextureSize { get { return Host.maxTextureSize; } }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// Always false here; Unity gives true when running in the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// Always the working directory's Data folder here, where Unity's path depends on the
		/// platform and build.
		/// </summary>
		public static string dataPath { get { return Path.Combine(Directory.GetCurrentDirectory(), "Data"); } }

		/// <summary>At the end of the frame the scene is emptied and the host's scene loader is called with the level.</summary>
		public static void LoadLevel(int index) { Host.RequestLevel(index, false); }
		public static void LoadLevel(string name) { Host.RequestLevel(name, false); }
		public static AsyncOperation LoadLevelAsync(int index) { return Host.RequestLevel(index, false); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Host.RequestLevel(name, true); }

		/// <summary>
		/// Logs the address and keeps it in Host.Url instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			Host.Url = url;
		}

		/// <summary>
		/// Only sets Host.Quitted, where Unity closes the running player.
		/// </summary>
		public static void Quit() { Host.Quitted = true; }

		/// <summary>Writes a PNG of the screen, which is blank.</summary>
		public static void CaptureScreenshot(string filename)
		{
			Texture2D tex = new Texture2D(Screen.width, Screen.height);
			tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
			File.WriteAllBytes(filename, tex.EncodeToPNG());
		}
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Resources
	{
		/// <summary>A blank texture named path where a file of that name lies under Resources/ in dataPath.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(Application.dataPath, "Resources", path);
			string dir = Path.GetDirectoryName(file);
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, Path.GetFileName(file) + ".*").Length == 0) return null;
			Texture2D tex = new Texture2D(1, 1);
			tex.name = path;
			return tex;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string s = message == null ? "Null" : message.ToString();
			Host.Logs.Add(s);
			Console.WriteLine(s);
		}

		public static void LogError(object message)
		{
			string s = message == null ? "Null" : message.ToString();
			Host.Errors.Add(s);
			Console.Error.WriteLine(s);
		}
	}

	/// <summary>Fetched with .NET's HTTP client.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> task;

		public WWW(string url) { task = client.GetStringAsync(url); }

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { return task.IsCompletedSuccessfully ? task.Result : string.Empty; } }
		public string error { get { return task.IsFaulted ? task.Exception.InnerException.Message : null; } }
	}
}
