// Stand-in for the Unity engine: the Java bridge, which has no Android behind it here; calls do nothing and return defaults.
using System;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args) { }

		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Default<ReturnType>(); }

		public void CallStatic(string methodName, params object[] args) { }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Default<ReturnType>(); }

		public FieldType Get<FieldType>(string fieldName) { return Default<FieldType>(); }

		public void Set<FieldType>(string fieldName, FieldType val) { }

		public FieldType GetStatic<FieldType>(string fieldName) { return Default<FieldType>(); }

		// A Java object comes back as another inert object, so chained calls go on doing nothing.
		static T Default<T>() { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default(T); }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
