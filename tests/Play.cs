using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example host as a fresh install: saved prefs cleared, every static field of
/// the game and the engine back to its first value, and what the host prints kept in Out.
/// </summary>
public abstract class Play
{
	static readonly List<(FieldInfo field, object value)> _statics = new List<(FieldInfo, object)> ();
	readonly StringWriter _out = new StringWriter ();

	static Play ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS", Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt"));
		foreach (Assembly a in new[] { typeof (Hit).Assembly, typeof (GameObject).Assembly }) {
			foreach (Type t in a.GetTypes ()) {
				if (t.ContainsGenericParameters) continue;
				RuntimeHelpers.RunClassConstructor (t.TypeHandle);
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsInitOnly && !f.IsLiteral) _statics.Add ((f, f.GetValue (null)));
				}
			}
		}
	}

	protected Play ()
	{
		foreach (var (field, value) in _statics) field.SetValue (null, value);
		Environment.SetEnvironmentVariable ("LANG", "en_US.UTF-8");
		PlayerPrefs.DeleteAll ();
		Console.SetOut (_out);
	}

	protected string Out => _out.ToString ();

	protected static void Start (int scene) => Host.Start (scene);

	protected static void Run (params string[] lines)
	{
		foreach (string line in lines) Host.Run (line);
	}

	protected static GameObject Find (string name)
	{
		foreach (GameObject o in Engine.objects) {
			if (o.name == name) return o;
		}
		throw new ArgumentException ("no object " + name);
	}

	protected static T Get<T> (string name) where T : class => Find (name).GetComponent<T> ();

	protected static bool Shown (string name) => Find (name).activeSelf;

	protected static string Label (string name) => Get<Text> (name).text;

	/// <summary>Fires the bullet at the goal and waits for the win panel.</summary>
	protected static void Win () => Run ("tap 400 200", "enter Bullet FinalPortal", "wait 0.1");
}
