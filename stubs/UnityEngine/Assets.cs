// Stand-in for the Unity engine: assets. Resources read a folder, an asset bundle is a zip file, textures hold plain pixels.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using StbImageSharp;
using StbImageWriteSharp;
using UnityEngine.Internal;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

		public byte[] bytes { get { return m_Bytes; } }

		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
	}

	public class ScriptableObject : Object { }

	public class Material : Object
	{
		public Color color { get; set; }

		public int renderQueue { get; set; }

		/// <summary>
		/// Shader values given here are dropped in this stub, unlike Unity, which stores them on
		/// the material.
		/// </summary>
		public void SetFloat(string name, float value) { }

		public void SetVector(string name, Vector4 value) { }
	}

	public class Sprite : Object
	{
		internal Texture2D m_Texture;
		internal Rect m_Rect;

		/// <summary>
		/// The pivot is ignored in this stub, unlike Unity, which keeps it on the sprite it makes.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { m_Texture = texture, m_Rect = rect }; }
	}

	public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

	public class Texture : Object
	{
		internal int m_Width, m_Height;

		public virtual int width { get { return m_Width; } }

		public virtual int height { get { return m_Height; } }

		/// <summary>
		/// A placeholder of 1 for any texture with a size, else zero, unlike Unity, which returns
		/// the graphics API's own texture handle.
		/// </summary>
		public IntPtr GetNativeTexturePtr() { return m_Width > 0 && m_Height > 0 ? new IntPtr(1) : IntPtr.Zero; }
	}

	public class Texture2D : Texture
	{
		Color32[] m_Pixels;
		readonly TextureFormat m_Format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_Width = width;
			m_Height = height;
			m_Format = format;
			m_Pixels = new Color32[width * height];
		}

		public TextureFormat format { get { return m_Format; } }

		/// <summary>
		/// Does nothing here, unlike Unity, which uploads the set pixels to the GPU; this stub
		/// reads its pixel array directly.
		/// </summary>
		public void Apply() { }

		/// <summary>
		/// Does nothing here, unlike Unity, which converts the texture to a compressed format, so
		/// format stays as constructed.
		/// </summary>
		public void Compress(bool highQuality) { }

		public Color32[] GetPixels32() { return (Color32[])m_Pixels.Clone(); }

		/// <summary>
		/// A shorter array here sets only its first pixels and a longer one has its extra ones
		/// ignored, unlike Unity, which rejects an array smaller than the texture.
		/// </summary>
		public void SetPixels32(Color32[] colors) { Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length)); }

		// Nothing is rendered: what is read from the screen or a render texture is blank.
		public void ReadPixels(Rect source, int destX, int destY) { ReadPixels(source, destX, destY, false); }

		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					if (destX + x < m_Width && destY + y < m_Height) m_Pixels[(destY + y) * m_Width + destX + x] = new Color32(0, 0, 0, 255);
		}

		public byte[] GetRawTextureData()
		{
			int n = m_Format == TextureFormat.RGB24 ? 3 : 4;
			var data = new byte[m_Pixels.Length * n];
			for (int i = 0; i < m_Pixels.Length; i++)
			{
				Color32 c = m_Pixels[i];
				if (m_Format == TextureFormat.ARGB32) { data[i * 4] = c.a; data[i * 4 + 1] = c.r; data[i * 4 + 2] = c.g; data[i * 4 + 3] = c.b; }
				else
				{
					data[i * n] = c.r; data[i * n + 1] = c.g; data[i * n + 2] = c.b;
					if (n == 4) data[i * n + 3] = c.a;
				}
			}
			return data;
		}

		// Unity keeps rows bottom-up; image files keep them top-down.
		public bool LoadImage(byte[] data)
		{
			ImageResult image;
			try { image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha); }
			catch (Exception) { return false; }
			m_Width = image.Width;
			m_Height = image.Height;
			m_Pixels = new Color32[m_Width * m_Height];
			for (int y = 0; y < m_Height; y++)
				for (int x = 0; x < m_Width; x++)
				{
					int i = ((m_Height - 1 - y) * m_Width + x) * 4;
					m_Pixels[y * m_Width + x] = new Color32(image.Data[i], image.Data[i + 1], image.Data[i + 2], image.Data[i + 3]);
				}
			return true;
		}

		byte[] TopDownRgba()
		{
			var data = new byte[m_Width * m_Height * 4];
			for (int y = 0; y < m_Height; y++)
				for (int x = 0; x < m_Width; x++)
				{
					Color32 c = m_Pixels[y * m_Width + x];
					int i = ((m_Height - 1 - y) * m_Width + x) * 4;
					data[i] = c.r; data[i + 1] = c.g; data[i + 2] = c.b; data[i + 3] = c.a;
				}
			return data;
		}

		public byte[] EncodeToPNG()
		{
			var stream = new MemoryStream();
			new ImageWriter().WritePng(TopDownRgba(), m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}

		public byte[] EncodeToJPG(int quality)
		{
			var stream = new MemoryStream();
			new ImageWriter().WriteJpg(TopDownRgba(), m_Width, m_Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, quality);
			return stream.ToArray();
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			m_Width = width;
			m_Height = height;
		}

		public static RenderTexture active { get; set; }
	}

	public struct WebCamDevice
	{
		public string name { get; internal set; }

		public bool isFrontFacing { get { return false; } }
	}

	// The camera films the image file that the host names (Player.WebCamImage), read again when it changes.
	public class WebCamTexture : Texture
	{
		Texture2D m_Frame;
		DateTime m_FrameTime;

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight)
		{
			m_Width = 16;
			m_Height = 16;
		}

		public static WebCamDevice[] devices
		{
			get { return string.IsNullOrEmpty(Player.WebCamImage) ? new WebCamDevice[0] : new[] { new WebCamDevice { name = "Camera" } }; }
		}

		public bool isPlaying { get; private set; }

		public int videoRotationAngle { get { return 0; } }

		public void Play()
		{
			isPlaying = true;
			ReadFrame();
		}

		public void Stop() { isPlaying = false; }

		void ReadFrame()
		{
			string path = Player.WebCamImage;
			if (string.IsNullOrEmpty(path) || !File.Exists(path) || File.GetLastWriteTimeUtc(path) == m_FrameTime) return;
			m_FrameTime = File.GetLastWriteTimeUtc(path);
			var frame = new Texture2D(2, 2);
			if (!frame.LoadImage(File.ReadAllBytes(path))) return;
			m_Frame = frame;
			m_Width = frame.width;
			m_Height = frame.height;
		}

		public Color32[] GetPixels32(Color32[] colors)
		{
			if (isPlaying) ReadFrame();
			Color32[] pixels = m_Frame != null ? m_Frame.GetPixels32() : new Color32[m_Width * m_Height];
			if (colors == null || colors.Length < pixels.Length) return pixels;
			Array.Copy(pixels, colors, pixels.Length);
			return colors;
		}
	}

	public static class Resources
	{
		// Loads NAME.* from the Resources folder (Player.ResourcesFolder).
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		static Object Load(string path, Type type)
		{
			string file = Assets.FindFile(Player.ResourcesFolder, path);
			if (file == null) return null;
			return Assets.Load(Path.GetFileName(file), File.ReadAllBytes(file), type, p => Assets.ReadFile(Player.ResourcesFolder, p));
		}

		/// <summary>
		/// Frees nothing in this stub and comes back already done, unlike Unity, which unloads
		/// unused assets over later frames.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { m_Progress = 1, m_IsDone = true }; }
	}

	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		// Bundles loaded and not unloaded: a prefab's "@" reference may sit in one of them, as a dependency.
		static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

		public static AssetBundle LoadFromFile(string path)
		{
			try
			{
				var bundle = new AssetBundle();
				using (var zip = ZipFile.OpenRead(path))
					foreach (var entry in zip.Entries)
					{
						if (entry.FullName.EndsWith("/")) continue;
						using (var s = entry.Open())
						{
							var ms = new MemoryStream();
							s.CopyTo(ms);
							bundle.m_Entries[entry.FullName] = ms.ToArray();
						}
					}
				bundle.name = Path.GetFileName(path);
				s_Loaded.Add(bundle);
				return bundle;
			}
			catch (Exception e)
			{
				Debug.LogError("Unable to open archive file: " + path + " (" + e.Message + ")");
				return null;
			}
		}

		byte[] Entry(string path)
		{
			byte[] data;
			if (m_Entries.TryGetValue(path, out data)) return data;
			foreach (var kv in m_Entries)
				if (string.Equals(Path.ChangeExtension(kv.Key, null), path, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(Path.GetFileNameWithoutExtension(kv.Key), path, StringComparison.OrdinalIgnoreCase))
					return kv.Value;
			return null;
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			byte[] data = Entry(name);
			if (data == null) return null;
			string entry = name;
			foreach (var kv in m_Entries) if (kv.Value == data) entry = kv.Key;
			return Assets.Load(entry, data, typeof(T), p => Entry(p) ?? s_Loaded.Select(b => b.Entry(p)).FirstOrDefault(d => d != null)
				?? Assets.ReadFile(Player.ResourcesFolder, p)) as T;
		}

		/// <summary>
		/// The argument is ignored in this stub, unlike Unity, where true also destroys the objects
		/// loaded from the bundle.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; s_Loaded.Remove(this); }
	}

	// The manifest is a text entry: one line per bundle, "bundle: dependency dependency ...".
	public class AssetBundleManifest : Object
	{
		readonly Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();

		internal AssetBundleManifest(string text)
		{
			foreach (var line in text.Split('\n'))
			{
				int i = line.IndexOf(':');
				if (i > 0) m_Dependencies[line.Substring(0, i).Trim()] = line.Substring(i + 1).Split(new[] { ' ', '\t', '\r', ',' }, StringSplitOptions.RemoveEmptyEntries);
			}
		}

		public string[] GetAllDependencies(string assetBundleName)
		{
			var all = new List<string>();
			var todo = new Stack<string>();
			todo.Push(assetBundleName);
			while (todo.Count > 0)
			{
				string[] deps;
				if (!m_Dependencies.TryGetValue(todo.Pop(), out deps)) continue;
				foreach (var d in deps)
					if (!all.Contains(d) && d != assetBundleName) { all.Add(d); todo.Push(d); }
			}
			return all.ToArray();
		}
	}
}

namespace UnityEngine.Internal
{
	static class Assets
	{
		internal static string FindFile(string folder, string path)
		{
			if (folder == null) return null;
			string full = Path.Combine(folder, path);
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir)) return null;
			if (File.Exists(full)) return full;
			foreach (var f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*"))
				if (Path.GetFileNameWithoutExtension(f) == Path.GetFileName(full) && !f.EndsWith(".meta")) return f;
			return null;
		}

		internal static byte[] ReadFile(string folder, string path)
		{
			string file = FindFile(folder, path);
			return file == null ? null : File.ReadAllBytes(file);
		}

		// Makes the asset that ENTRY's bytes hold, as TYPE asks; OPEN reads the other entries of the same place.
		internal static Object Load(string entry, byte[] data, Type type, Func<string, byte[]> open)
		{
			string ext = Path.GetExtension(entry).ToLowerInvariant();
			if (type == typeof(Object))
				type = ext == ".prefab" ? typeof(GameObject) : ext == ".png" || ext == ".jpg" ? typeof(Texture2D) : typeof(TextAsset);
			Object asset;
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				var go = Prefabs.Load(data, open);
				asset = type == typeof(GameObject) ? go : (Object)go.GetComponent(type);
			}
			else if (type == typeof(TextAsset)) asset = new TextAsset(data);
			else if (type == typeof(AssetBundleManifest)) asset = new AssetBundleManifest(Encoding.UTF8.GetString(data));
			else if (type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(Sprite))
			{
				var tex = new Texture2D(2, 2);
				tex.LoadImage(data);
				asset = type == typeof(Sprite) ? Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) : tex;
			}
			else if (typeof(ScriptableObject).IsAssignableFrom(type))
			{
				asset = (Object)Activator.CreateInstance(type, true);
				Prefabs.SetFields(asset, data, open);
			}
			else return null;
			if (asset != null) asset.name = Path.GetFileNameWithoutExtension(entry);
			return asset;
		}
	}
}
