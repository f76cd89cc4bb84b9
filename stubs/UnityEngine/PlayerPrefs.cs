// Stand-in for the Unity engine (not in this repository): PlayerPrefs, kept in prefs.json in EngineHost.DataPath (read on first use, written on each change).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// String preferences loaded from prefs.json under EngineHost.DataPath and reloaded when that
	/// path changes; each set or delete writes the file, where Unity waits for Save or quit.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath
		{
			get { return EngineHost.DataPath == null ? null : Path.Combine(EngineHost.DataPath, "prefs.json"); }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != EngineHost.DataPath)
				{
					Load();
				}
				return values;
			}
		}

		internal static void Load()
		{
			loadedFrom = EngineHost.DataPath;
			string path = FilePath;
			values = path != null && File.Exists(path)
				? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
				: new Dictionary<string, string>();
		}

		public static void Save()
		{
			string path = FilePath;
			if (path == null || values == null)
			{
				return;
			}
			Directory.CreateDirectory(EngineHost.DataPath);
			File.WriteAllText(path, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
			Save();
		}
	}
}
