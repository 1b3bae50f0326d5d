// Stand-in for the Unity engine: Time on the machine's clock, and Debug writing to stderr.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// This counts from the class's first use, not from startup as in Unity.
		/// </summary>
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();
		static float s_Time, s_DeltaTime;

		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

		public static float time { get { return s_Time; } }

		public static float deltaTime { get { return s_DeltaTime; } }

		public static float fixedDeltaTime { get { return 0.02f; } }

		internal static void BeginFrame()
		{
			float now = realtimeSinceStartup;
			s_DeltaTime = Math.Min(now - s_Time, 1f / 3);
			s_Time = now;
		}
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Write("", message); }

		public static void LogWarning(object message) { Write("Warning: ", message); }

		public static void LogError(object message) { Write("Error: ", message); }

		internal static void LogException(Exception e) { Write("Exception: ", e); }

		static void Write(string kind, object message) { Console.Error.WriteLine(kind + message); }
	}
}
