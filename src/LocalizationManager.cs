using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives the words of the chosen language by key. SetLang loads Resources/ENG, RUS or SPA, a
/// "key=word" line each.
/// </summary>
public class LocalizationManager : MonoBehaviour {
	public static LocalizationManager instance;

	Dictionary<string, string> _words = new Dictionary<string, string> ();
	string _lang;

	void Awake ()
	{
		instance = this;
	}

	public void SetLang (string lang)
	{
		// MenuLang sets the language every frame after a language button; the file is read once.
		if (lang == _lang) {
			return;
		}
		_lang = lang;
		_words.Clear ();
		foreach (string line in Resources.Load<TextAsset> (lang).text.Split ('\n')) {
			int eq = line.IndexOf ('=');
			if (eq > 0) {
				_words[line.Substring (0, eq)] = line.Substring (eq + 1).TrimEnd ('\r');
			}
		}
	}

	public string GetWord (string key)
	{
		return _words[key];
	}
}
