// Stand-in for the UI kit's Localization (NGUI): the current language and its strings, read from
// "<language>.txt" ("key = text" a line) in the Resources folder beside the program.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Localization : MonoBehaviour
{
	static Localization mInstance;
	readonly Dictionary<string, string> mDictionary = new Dictionary<string, string>();
	string mLanguage;

	/// <summary>The one in the scene, or one made on first use.</summary>
	public static Localization instance
	{
		get
		{
			if (mInstance == null) new GameObject("Localization").AddComponent<Localization>();
			return mInstance;
		}
	}

	internal static void Clear() { mInstance = null; }

	void Awake()
	{
		mInstance = this;
		currentLanguage = PlayerPrefs.GetString("Language", "English");
	}

	/// <summary>Setting it remembers the language and loads its file; a language with no file is
	/// still the current one.</summary>
	public string currentLanguage
	{
		get { return mLanguage; }
		set
		{
			mLanguage = value;
			PlayerPrefs.SetString("Language", value);
			mDictionary.Clear();
			string path = Path.Combine(System.AppContext.BaseDirectory, "Resources", value + ".txt");
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int cut = line.IndexOf('=');
				if (cut > 0) mDictionary[line.Substring(0, cut).Trim()] = line.Substring(cut + 1).Trim();
			}
		}
	}

	/// <summary>The key's text in the current language, or the key itself where there is none.</summary>
	public string Get(string key)
	{
		string text;
		return mDictionary.TryGetValue(key, out text) ? text : key;
	}
}
