// Stand-in for the Unity player: sets the Application paths, builds the scenes from their objects' prefab files,
// loads AppStart and runs frames at Application.targetFrameRate until Application.Quit. Touch and screen are lines
// on stdin, handled between frames:
//   screen            prints each active (and enabled) Text, InputField, Button and Toggle under the canvases as
//                     "path: text", and each shown web view as "path: [web URL] the page's text"
//   click PATH        pointer down, up and click on the object (a Button or Toggle reacts to the click); the PATH is
//                     the rest of the line; in a PATH, "name#N" is the N-th active child of that name (its N-th line
//                     of that path on the screen); "click PATH TEXT" touches the Text at PATH inside TEXT (a link of a
//                     chat line, or the words beside it)
//   down PATH, up PATH  pointer down, or up, alone (a long press is down, wait, up)
//   drag PATH DX DY   a finger pressed at the object's centre moves by DX, DY over two frames and lifts in the next
//                     (Input's mouse); the object's drag handler gets begin-drag, drag and end-drag
//   key NAME          a key pressed and let go (KeyCode: Escape, the phone's back key, or Return)
//   type PATH TEXT    sets an InputField's text, then ends the edit
//   wait SECONDS      handles the next lines after that long
//   camera [FILE]     the image file the device's camera films (WebCamTexture); none without FILE
//   network off|wifi|mobile   switches the device's network (Application.internetReachability)
//   pause, resume     sends the app to the background (no frames run there), and back to the foreground
//   touch N           a tap of N fingers on the screen (Input.touchCount N for a frame, the fingers lifting)
//   quit              Application.Quit()
// Usage: AppHost <data folder>   (the data folder is Application.persistentDataPath)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Internal;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace AppHost
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length == 3 && args[0] == "--build-assets")
			{
				AssetBuild.Run(args[1], args[2]);
				return 0;
			}
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: AppHost <data folder>");
				return 2;
			}
			Console.OutputEncoding = new UTF8Encoding(false);
			string dir = AppContext.BaseDirectory;
			string data = Path.GetFullPath(args[0]);
			Directory.CreateDirectory(data);
			Player.SetPaths(dir, data, Path.Combine(dir, "StreamingAssets"), Path.Combine(data, "cache"));
			Player.ResourcesFolder = Path.Combine(dir, "Resources");
			// The player loads the game's scripts before the first scene.
			System.Reflection.Assembly.Load("AppLogic");

			Player.RegisterScene("AppStart", () => Build("AppStart", "GUIStartPanel"));
			Player.RegisterScene("AppConnectServer", () => Build("GUIConnectServer", "GameCtrler"));
			Player.RegisterScene("AppMain", () => Build("EventSystem", "AppMainUICanvas", "AppCommonDlgCanvas", "GuiCommonDlg", "DetectFingers", "ShareSdkManager", "OffScreenRender", "Main Camera", "AppMainScene"));
			SceneManager.LoadScene("AppStart");

			var lines = new BlockingCollection<string>();
			new Thread(() => { string line; while ((line = Console.ReadLine()) != null) lines.Add(line); }) { IsBackground = true }.Start();
			var clock = Stopwatch.StartNew();
			double waitUntil = 0;
			while (!Player.IsQuitting)
			{
				double frameStart = clock.Elapsed.TotalSeconds;
				string command;
				while (!Player.IsQuitting && s_Frames.Count == 0 && frameStart >= waitUntil && lines.TryTake(out command))
				{
					double seconds = Handle(command.Trim());
					if (seconds > 0)
						waitUntil = frameStart + seconds;
				}
				if (s_Frames.Count > 0)
					s_Frames.Dequeue()();
				// After a quit, this frame is the last: it sends OnApplicationQuit.
				Player.RunFrame();
				int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
				double rest = frameStart + 1.0 / rate - clock.Elapsed.TotalSeconds;
				if (rest > 0)
					Thread.Sleep(TimeSpan.FromSeconds(rest));
			}
			return 0;
		}

		// A scene is its objects: each one is made from its prefab file, named as in the scene.
		static void Build(params string[] objects)
		{
			foreach (string name in objects)
			{
				GameObject go = UnityEngine.Object.Instantiate(Player.LoadPrefab(Path.Combine(AppContext.BaseDirectory, "SceneObjects", name + ".prefab")));
				go.name = name;
			}
		}

		static readonly System.Collections.Generic.Dictionary<string, NetworkReachability> s_Networks = new System.Collections.Generic.Dictionary<string, NetworkReachability>
		{
			{ "off", NetworkReachability.NotReachable },
			{ "wifi", NetworkReachability.ReachableViaLocalAreaNetwork },
			{ "mobile", NetworkReachability.ReachableViaCarrierDataNetwork },
		};

		// What the host does before each of the next frames (a drag); no line is handled meanwhile.
		static readonly Queue<Action> s_Frames = new Queue<Action>();

		// Returns the seconds to wait before the next line.
		static double Handle(string command)
		{
			string[] parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
				return 0;
			float dx = 0, dy = 0;
			if (parts[0] == "drag")
			{
				// A drag's path is what comes before its last two words, DX and DY.
				string[] words = command.Split(' ');
				bool moves = words.Length >= 4
					&& float.TryParse(words[words.Length - 2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dx)
					&& float.TryParse(words[words.Length - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dy);
				parts = moves ? new[] { "drag", string.Join(" ", words, 1, words.Length - 3) } : new[] { "drag" };
			}
			// A click's path is the rest of the line (cells get names such as "Cell 3"), or the longest start of it that
			// names an object, the rest being a TEXT of that object.
			string text = null;
			if (parts[0] == "click" && parts.Length > 2)
				parts = new[] { parts[0], command.Trim().Substring(6).Trim() };
			GameObject target = parts.Length > 1 ? Find(parts[1]) : null;
			if (parts[0] == "click" && parts.Length > 1)
				for (int i = parts[1].Length; target == null && (i = parts[1].LastIndexOf(' ', i - 1)) > 0; )
					if ((target = Find(parts[1].Substring(0, i))) != null)
						text = parts[1].Substring(i + 1);
			switch (parts[0])
			{
				case "screen":
					var screen = new StringBuilder("screen:\n");
					foreach (GameObject root in Player.Roots())
						if (root.activeInHierarchy && root.GetComponent<Canvas>() != null)
							Print(root.transform, root.name, screen);
					Console.Out.Write(screen.Append("end\n"));
					Console.Out.Flush();
					return 0;
				case "click" when target != null:
					Vector2 point = text == null ? Vector2.zero : TextPoint(target, text);
					Player.Press(target);
					Send(target, ExecuteEvents.pointerDownHandler, point);
					Send(target, ExecuteEvents.pointerUpHandler, point);
					Send(target, ExecuteEvents.pointerClickHandler, point);
					return 0;
				case "down" when target != null:
					Player.Press(target);
					Send(target, ExecuteEvents.pointerDownHandler);
					return 0;
				case "up" when target != null:
					Send(target, ExecuteEvents.pointerUpHandler);
					return 0;
				case "drag" when target != null:
					Drag(target, new Vector2(dx, dy));
					return 0;
				case "key" when parts.Length == 2 && Enum.TryParse(parts[1], out KeyCode key):
					Player.Key(key);
					return 0;
				case "type" when target != null && target.GetComponent<InputField>() != null:
					InputField input = target.GetComponent<InputField>();
					input.text = parts.Length > 2 ? parts[2] : "";
					ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.submitHandler);
					return 0;
				case "camera":
					Player.WebCamImage = parts.Length > 1 ? Path.GetFullPath(command.Substring("camera".Length).Trim()) : null;
					return 0;
				case "wait" when parts.Length == 2 && double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double seconds):
					return seconds;
				case "network" when parts.Length == 2 && s_Networks.ContainsKey(parts[1]):
					Player.Network = s_Networks[parts[1]];
					return 0;
				case "pause":
				case "resume":
					Player.Pause(parts[0] == "pause");
					return 0;
				case "touch" when parts.Length == 2 && int.TryParse(parts[1], out int fingers) && fingers > 0:
					Player.Tap(fingers);
					return 0;
				case "notify" when parts.Length == 3:
					// The push SDK's UnitySendMessage("AppStart", METHOD, JSON): a tap on a notification.
					GameObject.Find("AppStart").SendMessage(parts[1], parts[2]);
					return 0;
				case "quit":
					Application.Quit();
					return 0;
			}
			Console.Out.WriteLine(target == null && parts.Length > 1 ? "no object " + parts[1] : "unknown command: " + command);
			Console.Out.Flush();
			return 0;
		}

		// GameObject.Find, where a "name#N" step is the N-th active child of that name.
		static GameObject Find(string path)
		{
			if (!path.Contains('#'))
				return GameObject.Find(path);
			Transform found = null;
			foreach (string step in path.Split('/'))
			{
				int hash = step.LastIndexOf('#'), n;
				string name = step;
				if (hash > 0 && int.TryParse(step.Substring(hash + 1), out n))
					name = step.Substring(0, hash);
				else
					n = 1;
				var siblings = new List<Transform>();
				if (found == null)
					foreach (GameObject root in Player.Roots())
						siblings.Add(root.transform);
				else
					for (int i = 0; i < found.childCount; i++)
						siblings.Add(found.GetChild(i));
				found = siblings.FindAll(t => t.gameObject.activeInHierarchy && t.name == name).ElementAtOrDefault(n - 1);
				if (found == null)
					return null;
			}
			return found.gameObject;
		}

		// As Unity's event system does: the event goes to the nearest object, up from the one touched, that handles it.
		static void Send<T>(GameObject target, ExecuteEvents.EventFunction<T> handler, Vector2 point = default) where T : IEventSystemHandler
		{
			for (Transform t = target.transform; t != null; t = t.parent)
				if (ExecuteEvents.Execute(t.gameObject, new PointerEventData(EventSystem.current) { position = point }, handler))
					return;
		}

		// As Unity's event system does: the drag events go to the nearest object, up from the one touched, that handles
		// a drag; Input follows the finger.
		static void Drag(GameObject target, Vector2 move)
		{
			var corners = new Vector3[4];
			((RectTransform)target.transform).GetWorldCorners(corners);
			Vector2 start = (Vector2)(corners[0] + corners[2]) * 0.5f, step = move * 0.5f;
			GameObject dragged = null;
			for (Transform t = target.transform; dragged == null && t != null; t = t.parent)
				if (t.GetComponent<IDragHandler>() != null)
					dragged = t.gameObject;
			s_Frames.Enqueue(() =>
			{
				Player.Pointer(start, true, false);
				Player.Press(target);
				Send(target, ExecuteEvents.pointerDownHandler, start);
			});
			for (int i = 1; i <= 2; i++)
			{
				Vector2 point = start + step * i;
				bool first = i == 1;
				s_Frames.Enqueue(() =>
				{
					Player.Pointer(point, false, false);
					var data = new PointerEventData(EventSystem.current) { position = point, delta = step };
					if (first)
						ExecuteEvents.Execute(dragged, data, ExecuteEvents.beginDragHandler);
					ExecuteEvents.Execute(dragged, data, ExecuteEvents.dragHandler);
				});
			}
			s_Frames.Enqueue(() =>
			{
				Player.Pointer(start + move, false, true);
				Send(target, ExecuteEvents.pointerUpHandler, start + move);
				ExecuteEvents.Execute(dragged, new PointerEventData(EventSystem.current) { position = start + move }, ExecuteEvents.endDragHandler);
			});
		}

		// `click PATH TEXT` touches the Text at PATH inside its first TEXT (a link of a chat line, or the words beside it).
		static Vector2 TextPoint(GameObject target, string text)
		{
			Text t = target.GetComponent<Text>();
			int i = t == null ? -1 : t.text.IndexOf(text, StringComparison.Ordinal);
			return i < 0 ? Vector2.zero : (Vector2)t.rectTransform.position + t.cachedTextGenerator.characters[i].cursorPos + new Vector2(0.25f, -0.25f);
		}

		static void Print(Transform t, string path, StringBuilder screen)
		{
			Text text = t.GetComponent<Text>();
			InputField input = t.GetComponent<InputField>();
			Button button = t.GetComponent<Button>();
			Toggle toggle = t.GetComponent<Toggle>();
			UniWebView web = t.GetComponent<UniWebView>();
			if (text != null && text.enabled)
				screen.Append(path).Append(": ").Append(text.text).Append('\n');
			if (input != null)
				screen.Append(path).Append(": [input] ").Append(input.text).Append('\n');
			if (button != null)
				screen.Append(path).Append(button.interactable ? ": [button]\n" : ": [button disabled]\n");
			if (toggle != null)
				screen.Append(path).Append(toggle.isOn ? ": [toggle on]\n" : ": [toggle off]\n");
			if (web != null && web.shown)
				screen.Append(path).Append(": [web ").Append(web.currentUrl).Append("] ").Append(web.text).Append('\n');
			for (int i = 0; i < t.childCount; i++)
			{
				Transform child = t.GetChild(i);
				if (child.gameObject.activeSelf)
					Print(child, path + "/" + child.name, screen);
			}
		}
	}
}
