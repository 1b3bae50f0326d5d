// Stand-in for Unity's asset-bundle build (the editor's BuildPipeline): packs the readable sources under
// 001_AppLogic/Assets into what the player ships. AB/**/X.tsv becomes the protobuf X.bytes (a DataConfig array, one
// row a line, the first line naming the columns); each file under AB/ goes into the zip bundle that
// ResManager.PathToAssetBundleNameEx names, compressed to <bundle>.z as ResManager's release step unpacks it (lzma,
// 13-byte header); then UpdateInfo.txt and the manifest bundle "Android". Resources, StreamingAssets and SceneObjects
// are copied as they are.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using LitJson;
using SharpCompress.Compressors.LZMA;

namespace AppHost
{
	static class AssetBuild
	{
		const string Platform = "Android";

		public static void Run(string src, string outDir)
		{
			foreach (string folder in new[] { "Resources", "StreamingAssets", "SceneObjects" })
				foreach (string file in Directory.GetFiles(Path.Combine(src, folder), "*", SearchOption.AllDirectories))
					Write(Path.Combine(outDir, Path.GetRelativePath(src, file)), File.ReadAllBytes(file));

			var bundles = new SortedDictionary<string, Dictionary<string, byte[]>>(StringComparer.Ordinal);
			var dependencies = new Dictionary<string, SortedSet<string>>();
			foreach (string file in Directory.GetFiles(Path.Combine(src, ResManager.abAssetFolder), "*", SearchOption.AllDirectories))
			{
				string path = Path.GetRelativePath(src, file).Replace('\\', '/');
				byte[] data = File.ReadAllBytes(file);
				if (path.EndsWith(".tsv"))
				{
					data = DataConfigBytes(file);
					path = Path.ChangeExtension(path, ".bytes");
				}
				string bundle = ResManager.PathToAssetBundleNameEx(path);
				if (!bundles.ContainsKey(bundle))
				{
					bundles[bundle] = new Dictionary<string, byte[]>();
					dependencies[bundle] = new SortedSet<string>(StringComparer.Ordinal);
				}
				bundles[bundle][ResManager.assetsFolder + "/" + path] = data;
				// A prefab's "@Assets/AB/..." reference lies in another bundle, which becomes a dependency.
				if (path.EndsWith(".prefab"))
					foreach (Match m in Regex.Matches(Encoding.UTF8.GetString(data), "\"@" + ResManager.assetsFolder + "/([^\"]+)\""))
						dependencies[bundle].Add(ResManager.PathToAssetBundleNameEx(m.Groups[1].Value));
			}

			string bundleDir = Path.Combine(outDir, "StreamingAssets", ResManager.resDataFolder + Platform);
			string[] version = File.ReadAllText(Path.Combine(src, "StreamingAssets", ResManager.versionConfigFolder + Platform, ResManager.versionInfoFileName)).Split(ResManager.versionSplitChar);
			var updateInfo = new VersionUpdateInfo { binVesion = version[0], resVersion = version[1] };
			var manifest = new StringBuilder();
			foreach (var bundle in bundles)
			{
				byte[] packed = Lzma(Zip(bundle.Value));
				Write(Path.Combine(bundleDir, bundle.Key + ResManager.zipExtName), packed);
				updateInfo.bundleUpdateInfo.Add(new BundleUpdateInfo(bundle.Key, Convert.ToHexString(MD5.HashData(packed)).ToLowerInvariant(), packed.Length));
				manifest.Append(bundle.Key).Append(':').Append(string.Concat(dependencies[bundle.Key].Select(d => " " + d))).Append('\n');
			}
			Write(Path.Combine(bundleDir, Platform), Zip(new Dictionary<string, byte[]> { { ResManager.assetbundlemanifestName, Encoding.UTF8.GetBytes(manifest.ToString()) } }));
			Write(Path.Combine(bundleDir, ResManager.updateInfoFileName), Encoding.UTF8.GetBytes(JsonMapper.ToJson(updateInfo)));
		}

		static void Write(string file, byte[] data)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllBytes(file, data);
		}

		// Each line a row of DataConfig.<file name>Array; an empty cell leaves its field unset, a column whose name
		// starts with '#' is a comment, and \n in a cell is a line break.
		static byte[] DataConfigBytes(string file)
		{
			string[] lines = File.ReadAllLines(file, Encoding.UTF8);
			Type arrayType = typeof(DataConfig.StrDefArray).Assembly.GetType("DataConfig." + Path.GetFileNameWithoutExtension(file) + "Array", true);
			object array = Activator.CreateInstance(arrayType);
			var items = (IList)arrayType.GetProperty("items").GetValue(array);
			Type itemType = items.GetType().GetGenericArguments()[0];
			string[] columns = lines[0].Split('\t');
			foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
			{
				string[] cells = line.Split('\t');
				object item = Activator.CreateInstance(itemType);
				for (int i = 0; i < columns.Length && i < cells.Length; i++)
				{
					if (cells[i].Length == 0 || columns[i].StartsWith("#"))
						continue;
					var property = itemType.GetProperty(columns[i]);
					Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					property.SetValue(item, type.IsEnum ? Enum.Parse(type, cells[i]) : Convert.ChangeType(cells[i].Replace("\\n", "\n"), type, CultureInfo.InvariantCulture));
				}
				items.Add(item);
			}
			var stream = new MemoryStream();
			new AOTDataConfig().Serialize(stream, array);
			return stream.ToArray();
		}

		static byte[] Zip(Dictionary<string, byte[]> entries)
		{
			var stream = new MemoryStream();
			using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
				foreach (var entry in entries)
					using (var s = zip.CreateEntry(entry.Key).Open())
						s.Write(entry.Value, 0, entry.Value.Length);
			return stream.ToArray();
		}

		// The lzma plugin's format with header: 5 bytes of properties, the unpacked size (int64 LE), the stream.
		static byte[] Lzma(byte[] data)
		{
			var body = new MemoryStream();
			byte[] properties;
			using (var lzma = new LzmaStream(new LzmaEncoderProperties(), false, body))
			{
				lzma.Write(data, 0, data.Length);
				properties = lzma.Properties;
			}
			return properties.Concat(BitConverter.GetBytes((long)data.Length)).Concat(body.ToArray()).ToArray();
		}
	}
}
