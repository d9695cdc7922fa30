/*
 * Stands in for the engine so the game's scripts can be played from a text console. Main loads a
 * scene, then hands each input line to Run. Run turns each command into mouse and touch input or
 * into messages, then runs one or more frames of 0.02 s. Engine.Load calls back into Build, which
 * makes the menu or a level as named objects carrying the scripts, wires the references they need,
 * and finally calls Fill to put hidden placeholders into every engine-object field still empty.
 * Make records each script it adds in _scripts, and Fill reads that list and then empties it, so
 * each Fill works only on the scene just built. Start must come before any Run, since it registers
 * Build as the loader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Plays the engine's part: builds each scene as the engine would read it from its scene file, runs
/// frames of 0.02 s, and takes the player's input as typed commands, a line each.
/// Scene 1 is the menu; scene 2N is level N.
/// </summary>
public static class Host
{
	/// <summary>
	/// Every command moves time on in frames of this length, so wait can only run whole frames.
	/// </summary>
	const float Step = 0.02f;
	/// <summary>
	/// This is the length of placeholder arrays and of Hit.bullet, and it also bounds Build: scenes
	/// above 2 * 40 = 80 build nothing.
	/// </summary>
	const int Entries = 40;
	/// <summary>
	/// These are the field types Fill knows how to supply, alone or as array elements; fields of
	/// any other type are left as the scripts set them.
	/// </summary>
	static readonly Type[] Held = { typeof (GameObject), typeof (Text), typeof (Transform), typeof (AudioSource), typeof (Scrollbar), typeof (Rigidbody) };
	/// <summary>
	/// Holds the scripts made since the last Fill; Make adds to it, and Fill reads it and then
	/// clears it.
	/// </summary>
	static readonly List<MonoBehaviour> _scripts = new List<MonoBehaviour> ();

	public static void Main (string[] args)
	{
		// With no argument the game starts at scene 1, the menu.
		Start (args.Length > 0 ? int.Parse (args[0]) : 1);
		string line;
		// Each line until the end of input is one command.
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>Loads the first scene and runs its first frame.</summary>
	public static void Start (int scene)
	{
		// The game's own scripts parse and format numbers with the current culture, so this keeps
		// them independent of the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// This must be set before Engine.Load, which builds the scene through this loader.
		Application.sceneLoader = Build;
		Engine.Load (scene);
		// The scripts get Start and a first Update before any command arrives.
		Engine.Frame (Step);
	}

	public static void Run (string line)
	{
		// Runs of spaces are dropped, so "  wait   1" splits into two words.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			// A command with the wrong number of words matches no case and falls through to the
			// unknown-command line. A non-numeric argument does the same, because Number throws
			// FormatException.
			switch (w.Length == 0 ? "" : w[0]) {
			case "": return;
			// The form is click OBJECT MESSAGE [NUMBER]. If the object is unknown, Find prints a
			// note and no frame runs.
			case "click" when w.Length == 3 || w.Length == 4:
				GameObject button = Find (w[1]);
				if (button) {
					// The number travels as a float, and Engine.Call converts a single convertible
					// argument to the receiving method's parameter type.
					button.SendMessage (w[2], w.Length == 4 ? Number (w[3]) : null);
					Engine.Frame (Step);
				}
				return;
			// tap X Y makes a press frame and a release frame at the point, then sends Fire to the
			// first Hit and runs a third frame.
			case "tap" when w.Length == 3:
				Vector3 at = new Vector3 (Number (w[1]), Number (w[2]), 0);
				Press (at, default, TouchPhase.Began, true);
				Press (at, default, TouchPhase.Ended, false);
				// Touches are cleared so the Ended touch is not seen again in the Fire frame.
				Input.touches = new Touch[0];
				// Only level scenes have a Hit, so in the menu a tap sends no Fire.
				foreach (GameObject o in Engine.objects) {
					if (o.name == "Hit") {
						o.SendMessage ("Fire");
						break;
					}
				}
				Engine.Frame (Step);
				return;
			case "drag" when w.Length == 5:
				// The offset is cut into ten steps. For example, "drag 400 240 100 0" gives a
				// Began frame at x 400, ten Moved frames at x 410 to 500 each with delta (10, 0),
				// and an Ended frame at 500: 12 frames in all, and never a Fire.
				Vector3 from = new Vector3 (Number (w[1]), Number (w[2]), 0), by = new Vector3 (Number (w[3]), Number (w[4]), 0) / 10;
				Press (from, default, TouchPhase.Began, true);
				for (int i = 1; i <= 10; i++) {
					Press (from + by * i, by, TouchPhase.Moved, true);
				}
				Press (from + by * 10, default, TouchPhase.Ended, false);
				Input.touches = new Touch[0];
				return;
			// enter, exit and hit each take two object names and go to Meet with the engine
			// message they stand for.
			case "enter" when w.Length == 3:
				Meet (w[1], w[2], "OnTriggerEnter");
				return;
			case "exit" when w.Length == 3:
				Meet (w[1], w[2], "OnTriggerExit");
				return;
			case "hit" when w.Length == 3:
				Meet (w[1], w[2], "OnCollisionEnter");
				return;
			case "wait" when w.Length == 2:
				// Frames run while more than half a step is left, which rounds to the nearest
				// frame count. "wait 0.1" runs 5 frames, and "wait 0" or a negative time runs
				// none.
				for (float t = Number (w[1]); t > Step / 2; t -= Step) {
					Engine.Frame (Step);
				}
				return;
			case "where" when w.Length == 2:
				GameObject thing = Find (w[1]);
				if (thing) {
					// The position prints in Vector3's invariant two-decimal format.
					Console.WriteLine (thing.name + " at " + thing.transform.position);
				}
				return;
			}
		} catch (FormatException) {
		}
		// Reached only when no case matched or a number failed to parse; an empty line has already
		// returned.
		Console.WriteLine ("unknown command: " + line);
	}

	/// <summary>
	/// The invariant culture is used, so the decimal separator is always '.'.
	/// </summary>
	static float Number (string s) => float.Parse (s, CultureInfo.InvariantCulture);

	/// <summary>
	/// Searches the scene in creation order, so with duplicate names the earliest object is
	/// returned; returns null after printing a note when nothing matches.
	/// </summary>
	static GameObject Find (string name)
	{
		foreach (GameObject o in Engine.objects) {
			if (o.name == name) return o;
		}
		Console.WriteLine ("no object " + name);
		return null;
	}

	/// <summary>One frame with a finger and the mouse at the given point.</summary>
	static void Press (Vector3 at, Vector3 delta, TouchPhase phase, bool held)
	{
		// The mouse and a single touch are set together because scripts may read either. held
		// feeds GetMouseButtonDown and GetMouseButtonUp, which compare it with the previous frame.
		Input.mousePosition = at;
		Input.mouseHeld = held;
		Input.touches = new[] { new Touch { phase = phase, position = at, deltaPosition = delta } };
		Engine.Frame (Step);
	}

	/// <summary>Sends a trigger or collision message to both objects, each with the other's part.</summary>
	static void Meet (string first, string second, string message)
	{
		// Both names are looked up first, so each missing one prints its note; in that case
		// nothing is sent and no frame runs.
		GameObject a = Find (first), b = Find (second);
		if (!a || !b) return;
		// If either object is inactive, no message is sent, but the frame still runs.
		if (a.activeInHierarchy && b.activeInHierarchy) {
			bool collision = message == "OnCollisionEnter";
			// A collision message gets a new Collision naming the other object. A trigger message
			// gets the other object's first Collider, which is null if it has none.
			object ofB = collision ? new Collision { gameObject = b } : b.GetComponent<Collider> ();
			object ofA = collision ? new Collision { gameObject = a } : a.GetComponent<Collider> ();
			// Object a gets its message before b does.
			Engine.Send (a, message, ofB);
			Engine.Send (b, message, ofA);
		}
		Engine.Frame (Step);
	}

	static void Build (int scene)
	{
		// Scene 1 is the menu, and the even scenes 2 to 80 are levels 1 to 40; for example, scene
		// 6 is level 3. Any other number builds nothing and leaves the scene empty.
		if (scene == 1) {
			Menu ();
		} else if (scene % 2 == 0 && scene <= 2 * Entries) {
			Level (scene / 2);
		}
	}

	static void Menu ()
	{
		// The camera is made first so that MenuButton can be handed it.
		GameObject camera = Camera ();
		Make ("MenuLang", "Untagged", typeof (MenuLang));
		Make ("LocalizationManager", "Untagged", typeof (LocalizationManager));
		foreach (Type type in new[] { typeof (LevelButton), typeof (ClosedLevels), typeof (LevelScore), typeof (ProgressBar), typeof (TotalLevels) }) {
			Make (type.Name, "Untagged", type);
		}
		Make<MenuButton> ("MenuButton")._camera = camera;
		foreach (Type type in new[] { typeof (Networks), typeof (Vk), typeof (Twitter), typeof (PanelOff), typeof (ScrollTra), typeof (GPGamesLogin), typeof (FPS) }) {
			Make (type.Name, "Untagged", type);
		}
		// Fill runs after every script exists, so placeholders land only where neither a script
		// nor Build has set a value.
		Fill ();
	}

	static void Level (int n)
	{
		Hit hit = Make<Hit> ("Hit");
		Make ("TouchManager", "Untagged", typeof (TouchManager));
		GameObject camera = Camera ();
		// The Rigidbody lets the frame loop move the bullet by its velocity, and the
		// SphereCollider lets trigger messages be sent to it.
		GameObject bullet = Make ("Bullet", "Bullet", typeof (Rigidbody), typeof (ForceBullet), typeof (PortalPosition), typeof (SphereCollider));
		// Level 1 uses FinalPortal, and level n above 1 uses the class named FinalPortal_n from
		// the game's assembly; for example, scene 6 uses FinalPortal_3.
		GameObject goal = Make ("FinalPortal", "FinalPortal", n == 1 ? typeof (FinalPortal) : typeof (Hit).Assembly.GetType ("FinalPortal_" + n));
		GameObject crystal = Make ("Crystal", "Untagged", typeof (Crystal));
		// All three portal kinds are unlocked in every level.
		hit._onePortal = hit._twoPortal = hit._threePortal = true;
		// Only slot 0 holds the real bullet; Fill puts placeholders in the other 39 slots.
		hit.bullet = new GameObject[Entries];
		hit.bullet[0] = bullet;
		hit._portals = new GameObject[6];
		// There are six portals, each kind followed by its "1" partner, each tagged with its own
		// name and hidden until placed.
		string[] portals = { "OnePortal", "OnePortal1", "TwoPortal", "TwoPortal1", "ThreePortal", "ThreePortal1" };
		for (int i = 0; i < portals.Length; i++) {
			hit._portals[i] = Make (portals[i], portals[i], typeof (SphereCollider));
			hit._portals[i].SetActive (false);
		}
		// These are tagged objects for the walls, fields and zones the scripts test by tag; their
		// SphereCollider lets Meet send them trigger messages.
		foreach (string tag in new[] { "FourPortal", "FourPortal1", "WallForward", "WallRight", "WallBack", "WallLeft", "Field", "FieldRed", "Shield", "NoBullet", "PortalField" }) {
			Make (tag, tag, typeof (SphereCollider));
		}
		// The goal's class differs by level, so its public field crystal is set by reflection.
		MonoBehaviour goalScript = goal.GetComponent<MonoBehaviour> ();
		goalScript.GetType ().GetField ("crystal").SetValue (goalScript, crystal);
		crystal.GetComponent<Crystal> ()._crys = crystal;
		Button button = Make<Button> ("Button");
		button._camera = camera;
		// Skipping the level saves the "LevelSave" that winning it saves.
		button._skipCloseLevel = n + 1;
		Make ("AnButton", "Untagged", typeof (Animator), typeof (AnButton));
		Make ("CanvasBlurLevel", "Untagged", typeof (Canvas), typeof (CanvasBlurLevel));
		// The rate panel and its labels belong to the first level, the first launch.
		Make<LevelLang> ("LevelLang")._likeText = n == 1;
		Make ("LocalizationManagerLevel", "Untagged", typeof (LocalizationManagerLevel));
		Lesson lesson = Make<Lesson> ("Lesson");
		if (n == 1) {
			Make ("LikePanel", "Untagged", typeof (LikePanel));
		}
		Make<ForceField> ("ForceField")._spehre = bullet.transform;
		foreach (Type type in new[] { typeof (ButOffField), typeof (ParentChildren), typeof (DestShere), typeof (PartSysTarget), typeof (Let), typeof (CubeRotate), typeof (DesActiv) }) {
			Make (type.Name, "Untagged", type);
		}
		EnterActive enter = Make<EnterActive> ("EnterActive");
		enter._bullet = bullet.transform;
		enter.rb = bullet.GetComponent<Rigidbody> ();
		Make ("PortalEnter", "Untagged", typeof (PortalEnter));
		Make ("PortalExit", "Untagged", typeof (PortalExit));
		Make ("PoratlAnim", "Untagged", typeof (Animator), typeof (PoratlAnim));
		Make ("ForcePortal", "Untagged", typeof (Rigidbody), typeof (ForcePortal));
		foreach (Type type in new[] { typeof (ObjectsPoolManager), typeof (GPGamesLogin), typeof (FPS) }) {
			Make (type.Name, "Untagged", type);
		}
		// Fill runs before the hints are shown, so any hint placeholders it makes are switched on
		// here along with the rest.
		Fill ();
		foreach (GameObject shown in lesson._lessons) {
			shown.SetActive (true);
		}
		// Hidden until fired; its Awake has kept its position already.
		bullet.SetActive (false);
	}

	/// <summary>The camera, a few units behind the target of MoveCamera and facing it.</summary>
	static GameObject Camera ()
	{
		// The tag is MainCamera.
		GameObject camera = Make ("Camera", "MainCamera", typeof (Camera), typeof (MoveCamera), typeof (RaycastTouch), typeof (AudioListener), typeof (Blur));
		// With identity rotation, forward is +z, so a camera at z = -distance faces the origin.
		camera.transform.position = new Vector3 (0, 0, -camera.GetComponent<MoveCamera> ().distance);
		return camera;
	}

	/// <summary>
	/// Makes an untagged object holding the one script and returns that script.
	/// </summary>
	static T Make<T> (string name) where T : MonoBehaviour => Make (name, "Untagged", typeof (T)).GetComponent<T> ();

	/// <summary>
	/// An object with these parts; one whose scripts take trigger or collision messages gets a
	/// collider, as the engine needs to send them.
	/// </summary>
	static GameObject Make (string name, string tag, params Type[] types)
	{
		// The tag is set before any component is added, so every Awake already sees it.
		GameObject o = new GameObject (name) { tag = tag };
		bool touches = false;
		foreach (Type type in types) {
			Component c = Add (o, type);
			if (c is MonoBehaviour script) {
				_scripts.Add (script);
			}
			foreach (string message in new[] { "OnTriggerEnter", "OnTriggerExit", "OnCollisionEnter" }) {
				// Each message is looked up on the script's class, public or private. A private
				// message declared in a base class is not found, because GetMethod skips private
				// base members.
				touches |= type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null;
			}
		}
		// A BoxCollider is added only when none of the given types is a collider, so the Bullet
		// keeps its SphereCollider.
		if (touches && o.GetComponent<Collider> () == null) {
			o.AddComponent<BoxCollider> ();
		}
		return o;
	}

	/// <summary>
	/// The type is only known at run time, so the generic AddComponent is called by reflection.
	/// </summary>
	static Component Add (GameObject o, Type type) => (Component)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (o, null);

	/// <summary>
	/// Fills each empty public field of the scripts that holds an engine object with a blank
	/// placeholder named CLASS.FIELD or CLASS.FIELD[i]; placeholders start hidden.
	/// </summary>
	static void Fill ()
	{
		foreach (MonoBehaviour script in _scripts) {
			foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				// For an array field the element type decides; a GameObject[] qualifies, and a
				// List<GameObject> does not.
				Type t = f.FieldType.IsArray ? f.FieldType.GetElementType () : f.FieldType;
				if (Array.IndexOf (Held, t) < 0) continue;
				// The names, such as Hit.panelLose, are what the tests pass to Find.
				string name = script.GetType ().Name + "." + f.Name;
				if (!f.FieldType.IsArray) {
					// A field that a script or Build has already set is left as it is.
					if (f.GetValue (script) == null) {
						f.SetValue (script, Placeholder (name, t));
					}
					continue;
				}
				// A null array becomes 40 entries, while an existing array keeps its length and
				// only its null slots are filled.
				Array a = (Array)f.GetValue (script) ?? Array.CreateInstance (t, Entries);
				for (int i = 0; i < a.Length; i++) {
					if (a.GetValue (i) == null) {
						a.SetValue (Placeholder (name + "[" + i + "]", t), i);
					}
				}
				// Written back because a newly created array does not become the field's value
				// until it is set.
				f.SetValue (script, a);
			}
		}
		// Cleared so that the next scene's Fill does not revisit this scene's scripts.
		_scripts.Clear ();
	}

	static object Placeholder (string name, Type type)
	{
		GameObject o = new GameObject (name);
		o.SetActive (false);
		// A GameObject or Transform field gets the hidden object or its transform; any other held
		// type gets a new component of that type on the object.
		return type == typeof (GameObject) ? o : type == typeof (Transform) ? o.transform : Add (o, type);
	}
}
