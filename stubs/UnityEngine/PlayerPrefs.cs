// Stands in for the game engine's PlayerPrefs: the values are kept in one JSON file, read on
// first use and written by Save. The host names the file (Engine.prefsPath).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			/// <summary>
			/// Each type has its own map, so one key can hold three values; in Unity a key holds
			/// one.
			/// </summary>
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static Store values
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(Engine.prefsPath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(Engine.prefsPath)) : new Store();
				}
				return store;
			}
		}

		internal static void forget()
		{
			store = null;
		}

		public static void SetInt(string key, int value)
		{
			values.ints[key] = value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			values.floats[key] = value;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			float value;
			return values.floats.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values.strings[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return values.strings.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void Save()
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(Engine.prefsPath));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Engine.prefsPath, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
