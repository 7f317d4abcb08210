// Stand-in for the game engine (UnityEngine): PlayerPrefs, typed as the engine's are, kept in
// PlayerPrefs.txt in the working directory, one key=value a line.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		// The first use reads the save file back, if there is one: whole numbers as ints, numbers
		// with a point as floats, anything else as strings.
		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FileName))
					foreach (string line in File.ReadAllLines(FileName))
					{
						int cut = line.IndexOf('=');
						if (cut < 0) continue;
						string value = line.Substring(cut + 1);
						int i;
						float f;
						if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) prefs[line.Substring(0, cut)] = i;
						else if (value.Contains(".") && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) prefs[line.Substring(0, cut)] = f;
						else prefs[line.Substring(0, cut)] = value;
					}
				return prefs;
			}
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return Prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }

		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static void SetString(string key, string value) { Prefs[key] = value; }

		public static void DeleteAll() { prefs = new Dictionary<string, object>(); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pref in Prefs)
				lines.Add(pref.Key + "=" + (pref.Value is float ? ((float)pref.Value).ToString("0.0#######", CultureInfo.InvariantCulture) : pref.Value));
			File.WriteAllLines(FileName, lines);
		}
	}
}
