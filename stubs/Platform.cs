// Stand-in for the Unity engine: application, input, saved preferences, resources, sound, UI and
// the social platform. What a player would see or hear of them is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage { English, Russian, Spanish, Unknown }

	public static class Application
	{
		internal static int _pending = -1;

		/// <summary>Builds a scene by its index; the host registers it.</summary>
		public static Action<int> sceneLoader;
		public static int loadedLevel;

		public static void LoadLevel (int index) => _pending = index;

		/// <summary>
		/// This only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("url " + url);

		/// <summary>
		/// Unity asks the operating system, but this stub reads the LANG environment variable, and
		/// any other value gives Unknown.
		/// </summary>
		public static SystemLanguage systemLanguage {
			get {
				string lang = Environment.GetEnvironmentVariable ("LANG") ?? "";
				return lang.StartsWith ("en") ? SystemLanguage.English : lang.StartsWith ("ru") ? SystemLanguage.Russian
					: lang.StartsWith ("es") ? SystemLanguage.Spanish : SystemLanguage.Unknown;
			}
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>The host sets the mouse and the touches before each frame.</summary>
	public static class Input
	{
		static bool _wasHeld;
		static Vector3 _lastMouse;
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches[index];
		public static bool GetMouseButton (int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown (int button) => button == 0 && mouseHeld && !_wasHeld;
		public static bool GetMouseButtonUp (int button) => button == 0 && !mouseHeld && _wasHeld;

		/// <summary>
		/// This is the raw pixel change since the last frame, whereas Unity scales the mouse delta
		/// by the axis's sensitivity.
		/// </summary>
		public static float GetAxis (string axis) => axis == "Mouse X" ? mousePosition.x - _lastMouse.x
			: axis == "Mouse Y" ? mousePosition.y - _lastMouse.y : 0;

		internal static void EndFrame ()
		{
			_wasHeld = mouseHeld;
			_lastMouse = mousePosition;
		}
	}

	/// <summary>
	/// Kept in the file named by PLAYERPREFS, else PlayerPrefs.txt in the working folder, a
	/// "key TAB value" line each.
	/// </summary>
	public static class PlayerPrefs
	{
		static string _path;
		static Dictionary<string, string> _prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (_prefs == null) {
					_path = Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "PlayerPrefs.txt";
					_prefs = new Dictionary<string, string> ();
					if (File.Exists (_path))
						foreach (string line in File.ReadAllLines (_path)) {
							int tab = line.IndexOf ('\t');
							if (tab > 0) _prefs[line.Substring (0, tab)] = line.Substring (tab + 1);
						}
				}
				return _prefs;
			}
		}

		static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (var p in Prefs) lines.Add (p.Key + "\t" + p.Value);
			File.WriteAllLines (_path, lines);
		}

		public static bool HasKey (string key) => Prefs.ContainsKey (key);
		public static string GetString (string key) => Prefs.TryGetValue (key, out string v) ? v : "";
		/// <summary>
		/// Any stored string that parses is returned, so a number saved with SetString reads back
		/// here, unlike Unity, which keeps strings and integers apart.
		/// </summary>
		public static int GetInt (string key) => int.TryParse (GetString (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : 0;
		public static void SetInt (string key, int value) => SetString (key, value.ToString (CultureInfo.InvariantCulture));

		public static void SetString (string key, string value)
		{
			Prefs[key] = value;
			// Every change is written to the file at once, whereas Unity writes on quit or on
			// PlayerPrefs.Save.
			Save ();
		}

		public static void DeleteAll ()
		{
			Prefs.Clear ();
			Save ();
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	/// <summary>Reads the data under Resources/ beside the game.</summary>
	public static class Resources
	{
		public static T Load<T> (string path) where T : TextAsset, new()
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists (file) ? new T { name = path, text = File.ReadAllText (file) } : null;
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Engine.Show ("log " + message);
	}

	public static class WWW
	{
		public static string EscapeURL (string s) => Uri.EscapeDataString (s ?? "");
	}

	public static class Social
	{
		public static SocialPlatforms.ILocalUser localUser = new SocialPlatforms.ILocalUser ();

		public static void ReportProgress (string id, double progress, Action<bool> callback)
		{
			Console.WriteLine ("achievement " + id + " " + progress.ToString (CultureInfo.InvariantCulture));
			// Every report succeeds here.
			callback (true);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public void Play () { }
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		public void SetBool (string name, bool value) { }
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>The signed-in player: there is no sign-in here.</summary>
	public class ILocalUser
	{
		public void Authenticate (Action<bool> callback) => callback (false);
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>Only its namespace is used.</summary>
	public class GameCenterPlatform { }
}

namespace UnityEngine.EventSystems
{
	/// <summary>Only its namespace is used.</summary>
	public class EventSystem { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string _text = "";

		public string text {
			get => _text;
			set {
				if (_text == value) return;
				_text = value;
				Engine.Show (gameObject.name + ": \"" + value + "\"");
			}
		}
	}

	public class Scrollbar : Behaviour
	{
		float _size;
		public float size { get => _size; set => _size = Mathf.Clamp (value, 0, 1); }
	}
}
