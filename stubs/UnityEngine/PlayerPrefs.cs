// Stand-in of the Unity engine: UnityEngine.PlayerPrefs, keys kept in the JSON file
// <persistentDataPath>/PlayerPrefs.json; read at first use, written by Save() and when
// EngineHost.Run ends (as Unity writes them on quit).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every pref in one Store of three typed maps, loaded from the file on first use. Each
	/// Set first removes the key from all three maps, so a key holds only one type. Nothing reaches
	/// disk until Save, which does nothing if no pref was ever read or set.
	/// </summary>
	public sealed class PlayerPrefs
	{
		private class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();

			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();

			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		private static Store s_Store;

		private static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		private static Store Data
		{
			get
			{
				if (PlayerPrefs.s_Store == null)
				{
					PlayerPrefs.s_Store = new Store();
					if (File.Exists(PlayerPrefs.FilePath))
					{
						PlayerPrefs.s_Store = JsonSerializer.Deserialize<Store>(File.ReadAllText(PlayerPrefs.FilePath)) ?? new Store();
					}
				}
				return PlayerPrefs.s_Store;
			}
		}

		private static void Remove(string key)
		{
			PlayerPrefs.Data.ints.Remove(key);
			PlayerPrefs.Data.floats.Remove(key);
			PlayerPrefs.Data.strings.Remove(key);
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.Remove(key);
			PlayerPrefs.Data.ints[key] = value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return PlayerPrefs.Data.ints.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static int GetInt(string key)
		{
			return PlayerPrefs.GetInt(key, 0);
		}

		public static void SetFloat(string key, float value)
		{
			PlayerPrefs.Remove(key);
			PlayerPrefs.Data.floats[key] = value;
		}

		public static float GetFloat(string key)
		{
			float v;
			return PlayerPrefs.Data.floats.TryGetValue(key, out v) ? v : 0f;
		}

		public static void SetString(string key, string value)
		{
			PlayerPrefs.Remove(key);
			PlayerPrefs.Data.strings[key] = value;
		}

		public static bool HasKey(string key)
		{
			return PlayerPrefs.Data.ints.ContainsKey(key) || PlayerPrefs.Data.floats.ContainsKey(key) || PlayerPrefs.Data.strings.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			PlayerPrefs.Remove(key);
		}

		public static void Save()
		{
			if (PlayerPrefs.s_Store == null)
			{
				return;
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(PlayerPrefs.FilePath, JsonSerializer.Serialize(PlayerPrefs.s_Store));
		}
	}
}
