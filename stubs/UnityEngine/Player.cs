// Stand-in for the Unity engine: the player loop (messages, destruction, scene loads) that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine.SceneManagement;

namespace UnityEngine.Internal
{
	/// <summary>The host's handle on the player: paths, asset folders, scene builders and the frame loop.</summary>
	public static class Player
	{
		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Object> s_ToDestroy = new List<Object>();
		static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
		static readonly List<KeyValuePair<string, LoadSceneMode>> s_SceneLoads = new List<KeyValuePair<string, LoadSceneMode>>();
		static readonly List<AsyncOperation> s_AsyncLoads = new List<AsyncOperation>();
		static bool s_QuitSent, s_Paused;

		// Unity's runtime has GB2312 and the other code pages built in.
		[ModuleInitializer]
		internal static void Init() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }

		/// <summary>Sets Application.dataPath, persistentDataPath, streamingAssetsPath and temporaryCachePath.</summary>
		public static void SetPaths(string dataPath, string persistentDataPath, string streamingAssetsPath, string temporaryCachePath)
		{
			Application.dataPath = dataPath;
			Application.persistentDataPath = persistentDataPath;
			Application.streamingAssetsPath = streamingAssetsPath;
			Application.temporaryCachePath = temporaryCachePath;
		}

		/// <summary>The folder that Resources.Load reads.</summary>
		public static string ResourcesFolder { get; set; }

		/// <summary>The image file whose pixels a playing WebCamTexture delivers.</summary>
		public static string WebCamImage { get; set; }

		/// <summary>The device's network, as Application.internetReachability reports it.</summary>
		public static NetworkReachability Network { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>A tap of FINGERS fingers on the screen: Input reports it, the fingers lifting, during the next frame.</summary>
		public static void Tap(int fingers) { Input.s_Fingers = fingers; }

		/// <summary>A key pressed and let go: Input.GetKeyDown and GetKeyUp report it during the next frame.</summary>
		public static void Key(KeyCode key) { Input.s_Keys.Add(key); }

		/// <summary>The mouse (one finger) at POSITION during the next frame: pressed there (DOWN), held, or let go (UP).</summary>
		public static void Pointer(Vector2 position, bool down, bool up)
		{
			Input.s_MousePosition = position;
			Input.s_ButtonDown = down;
			Input.s_Button = !up;
			Input.s_ButtonUp = up;
		}

		/// <summary>A press on TARGET ends the edit of another input field that has the focus.</summary>
		public static void Press(GameObject target)
		{
			UI.InputField field = UI.InputField.s_Focused;
			if (field != null && field.gameObject != target)
				field.OnSubmit(null);
		}

		/// <summary>Registers what SceneManager.LoadScene(name) builds.</summary>
		public static void RegisterScene(string name, Action build) { s_Scenes[name] = build; }

		/// <summary>A template from a prefab file on disk ("@path" references resolve beside it, then in the Resources folder); Instantiate it.</summary>
		public static GameObject LoadPrefab(string file)
		{
			string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file));
			return (GameObject)Assets.Load(file, System.IO.File.ReadAllBytes(file), typeof(GameObject),
				p => Assets.ReadFile(dir, p) ?? Assets.ReadFile(ResourcesFolder, p));
		}

		/// <summary>The scene's root objects, in the order they were made.</summary>
		public static List<GameObject> Roots() { return SceneObjects().FindAll(g => g.transform.parent == null); }

		/// <summary>Sends the app to the background (true) or back (false), as a device does: OnApplicationFocus and OnApplicationPause; no frames run in the background.</summary>
		public static void Pause(bool paused)
		{
			s_Paused = paused;
			foreach (string message in paused ? new[] { "OnApplicationFocus", "OnApplicationPause" } : new[] { "OnApplicationPause", "OnApplicationFocus" })
				foreach (var b in s_Behaviours.ToArray())
					if (!b.m_Destroyed) Messages.Send(b, message, message == "OnApplicationPause" ? paused : !paused);
		}

		/// <summary>Set by Application.Quit(); the host stops running frames.</summary>
		public static bool IsQuitting { get; internal set; }

		internal static int FrameCount { get; private set; }

		/// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, end of frame, destruction, scene loads.</summary>
		public static void RunFrame()
		{
			if (s_Paused && !IsQuitting) return;
			FrameCount++;
			Time.BeginFrame();
			foreach (var b in s_Behaviours.ToArray())
				if (!b.m_Started && b.isActiveAndEnabled)
				{
					b.m_Started = true;
					Messages.Send(b, "Start");
				}
			Broadcast("FixedUpdate");
			Broadcast("Update");
			Coroutines.Step(false);
			Broadcast("LateUpdate");
			Coroutines.Step(true);
			Input.EndFrame();
			EndFrame();
		}

		// As Unity does, a behaviour enabled during the pass gets the message from the next pass on.
		static void Broadcast(string message)
		{
			foreach (var b in s_Behaviours.FindAll(x => x.m_Started && x.isActiveAndEnabled))
				if (b.isActiveAndEnabled) Messages.Send(b, message);
		}

		static void EndFrame()
		{
			while (s_ToDestroy.Count > 0)
			{
				var list = s_ToDestroy.ToArray();
				s_ToDestroy.Clear();
				foreach (var o in list) if (o) DestroyNow(o);
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			s_Objects.RemoveAll(g => g.m_Destroyed);
			foreach (var op in s_AsyncLoads.ToArray())
			{
				if (op.m_Progress < 0.9f) op.m_Progress = 0.9f;
				else if (op.allowSceneActivation)
				{
					s_AsyncLoads.Remove(op);
					Load(op.m_Scene, op.m_Mode);
					op.m_Progress = 1;
					op.m_IsDone = true;
				}
			}
			var loads = s_SceneLoads.ToArray();
			s_SceneLoads.Clear();
			foreach (var l in loads) Load(l.Key, l.Value);
			if (IsQuitting && !s_QuitSent)
			{
				s_QuitSent = true;
				foreach (var b in s_Behaviours.ToArray()) if (!b.m_Destroyed) Messages.Send(b, "OnApplicationQuit");
				PlayerPrefs.Save();
			}
		}

		// A scene loaded outside a frame (the host's first) loads at once; inside a frame, at its end, as in Unity.
		internal static void LoadScene(string name, LoadSceneMode mode)
		{
			if (FrameCount == 0) Load(name, mode);
			else s_SceneLoads.Add(new KeyValuePair<string, LoadSceneMode>(name, mode));
		}

		internal static void LoadSceneAsync(AsyncOperation op) { s_AsyncLoads.Add(op); }

		static void Load(string name, LoadSceneMode mode)
		{
			Action build;
			if (!s_Scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (mode == LoadSceneMode.Single)
				foreach (var go in SceneObjects())
					if (go.transform.parent == null && !go.m_DontDestroy) DestroyNow(go);
			build();
		}

		internal static List<GameObject> SceneObjects() { return s_Objects.FindAll(g => !g.m_Destroyed && !g.m_IsAsset); }

		internal static void Register(GameObject go) { s_Objects.Add(go); }

		// A component added to a scene object wakes at once if its object is active.
		internal static void Added(Component c)
		{
			var b = c as MonoBehaviour;
			if (b == null || c.gameObject.m_IsAsset) return;
			s_Behaviours.Add(b);
			if (c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.m_Awoken)
			{
				b.m_Awoken = true;
				Messages.Send(b, "Awake");
			}
			if (b.m_Enabled && !b.m_OnEnabled && !b.m_Destroyed && b.gameObject.activeInHierarchy)
			{
				b.m_OnEnabled = true;
				Messages.Send(b, "OnEnable");
			}
		}

		static void Disable(MonoBehaviour b)
		{
			Coroutines.StopAll(b);
			if (!b.m_OnEnabled) return;
			b.m_OnEnabled = false;
			Messages.Send(b, "OnDisable");
		}

		// Brings a finished clone or prefab tree into the scene, then wakes what is active.
		internal static void Enter(GameObject root)
		{
			var all = new List<GameObject>();
			Walk(root, all, false);
			foreach (var go in all)
			{
				go.m_IsAsset = false;
				Register(go);
				foreach (var c in go.m_Components) if (c is MonoBehaviour) s_Behaviours.Add((MonoBehaviour)c);
			}
			if (root.activeInHierarchy) ActiveChanged(root, true);
		}

		static void Walk(GameObject go, List<GameObject> list, bool activeOnly)
		{
			list.Add(go);
			foreach (var t in go.transform.m_Children.ToArray())
				if (!activeOnly || t.gameObject.m_ActiveSelf) Walk(t.gameObject, list, activeOnly);
		}

		internal static void ActiveChanged(GameObject root, bool active)
		{
			if (root.m_IsAsset) return;
			var list = new List<GameObject>();
			Walk(root, list, true);
			foreach (var go in list)
				foreach (var c in go.m_Components.ToArray())
				{
					var b = c as MonoBehaviour;
					if (b == null || b.m_Destroyed) continue;
					if (active) { if (go.activeInHierarchy) Wake(b); }
					else Disable(b);
				}
		}

		internal static void EnabledChanged(Behaviour behaviour)
		{
			var b = behaviour as MonoBehaviour;
			if (b == null || b.m_Destroyed || b.gameObject.m_IsAsset || !b.gameObject.activeInHierarchy) return;
			if (b.m_Enabled) Wake(b);
			else if (b.m_OnEnabled)
			{
				b.m_OnEnabled = false;
				Messages.Send(b, "OnDisable");
			}
		}

		internal static void DestroyLater(Object obj) { if (!s_ToDestroy.Contains(obj)) s_ToDestroy.Add(obj); }

		internal static void DestroyNow(Object obj)
		{
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (var t in go.transform.m_Children.ToArray()) DestroyNow(t.gameObject);
				foreach (var c in go.m_Components.ToArray()) if (!(c is Transform)) DestroyComponent(c);
				go.transform.m_Destroyed = true;
				go.m_Destroyed = true;
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
				return;
			}
			var comp = obj as Component;
			if (comp is Transform) return;
			if (comp != null) DestroyComponent(comp);
			else obj.m_Destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			var b = c as MonoBehaviour;
			if (b != null && !b.m_Destroyed)
			{
				Disable(b);
				if (b.m_Awoken) Messages.Send(b, "OnDestroy");
			}
			c.m_Destroyed = true;
			c.gameObject.m_Components.Remove(c);
		}
	}

	static class Messages
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_Cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		// Unity finds a message among the methods a script class and its script bases declare, private ones included.
		static MethodInfo Find(Type type, string name)
		{
			var key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (s_Cache.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			s_Cache[key] = m;
			return m;
		}

		// SendMessage with a value: a method of that name taking the value, or taking nothing.
		internal static void Send(MonoBehaviour b, string name, object value)
		{
			for (Type t = b.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					var ps = m.GetParameters();
					if (m.Name != name || ps.Length > 1 || (ps.Length == 1 && value != null && !ps[0].ParameterType.IsInstanceOfType(value))) continue;
					Invoke(b, m, ps.Length == 0 ? null : new[] { value });
					return;
				}
		}

		internal static void Send(MonoBehaviour b, string name)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m != null) Invoke(b, m, null);
		}

		static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(b, args);
				if (result is IEnumerator && b.gameObject.activeInHierarchy) b.StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}
}
