// Stand-in for the Unity engine: Application, Screen, SystemInfo, Input and PlayerPrefs (kept in a file).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Internal;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor = 7, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string dataPath { get; internal set; }

		public static string persistentDataPath { get; internal set; }

		public static string streamingAssetsPath { get; internal set; }

		public static string temporaryCachePath { get; internal set; }

		/// <summary>
		/// Always LinuxPlayer in this stub, unlike Unity, which reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static NetworkReachability internetReachability { get { return Player.Network; } }

		/// <summary>
		/// A fixed string in this stub, unlike Unity, which returns the version set in the player
		/// settings.
		/// </summary>
		public static string version { get { return "1.0.0"; } }

		public static string bundleIdentifier { get { return "com.app.box"; } }

		public static int targetFrameRate { get; set; } = -1;

		public static bool runInBackground { get; set; }

		public static void Quit() { Player.IsQuitting = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1080 by 1920 screen in this stub, unlike Unity, where both follow the real
		/// screen or window.
		/// </summary>
		public static int width { get { return 1080; } }

		public static int height { get { return 1920; } }

		public static bool fullScreen { get; set; }

		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "PC"; } }

		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }

		public static string graphicsDeviceVendor { get { return ""; } }
	}

	public enum KeyCode { Return = 13, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	// Taps reach the app through the event system. A tap of several fingers (Player.Tap) is seen for one frame, its
	// fingers lifting. A key (Player.Key) is down and up for one frame. The mouse (Player.Pointer) is one finger: its
	// press and its release are each seen in their frame, and it is held in between.
	public static class Input
	{
		internal static int s_Fingers;
		internal static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
		internal static Vector3 s_MousePosition;
		internal static bool s_ButtonDown, s_Button, s_ButtonUp;

		public static Vector3 mousePosition { get { return s_MousePosition; } }

		public static int touchCount { get { return s_Fingers; } }

		/// <summary>
		/// An index at or past touchCount gives a Began touch in this stub, unlike Unity, which
		/// throws for an index out of range.
		/// </summary>
		public static Touch GetTouch(int index) { return new Touch { phase = index < s_Fingers ? TouchPhase.Ended : TouchPhase.Began }; }

		public static bool GetMouseButton(int button) { return button == 0 && s_Button; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && s_ButtonDown; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && s_ButtonUp; }

		public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return s_Keys.Contains(key); }

		internal static void EndFrame()
		{
			s_Fingers = 0;
			s_Keys.Clear();
			s_ButtonDown = s_ButtonUp = false;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath ?? ".", "PlayerPrefs.txt"); } }

		// One "key\tvalue" line each, tabs and line breaks escaped.
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values != null) return s_Values;
				s_Values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						int i = line.IndexOf('\t');
						if (i > 0) s_Values[Unescape(line.Substring(0, i))] = Unescape(line.Substring(i + 1));
					}
				return s_Values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					c = s[++i];
					c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
				}
				sb.Append(c);
			}
			return sb.ToString();
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

		public static int GetInt(string key, int defaultValue)
		{
			string s;
			int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value) { Values[key] = value ?? ""; }

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue)
		{
			string s;
			return Values.TryGetValue(key, out s) ? s : defaultValue;
		}

		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			if (s_Values == null) return;
			var lines = new List<string>();
			foreach (var kv in s_Values) lines.Add(Escape(kv.Key) + "\t" + Escape(kv.Value));
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, lines);
		}
	}
}
