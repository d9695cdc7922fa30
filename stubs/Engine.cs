// Stand-in for the Unity engine: objects, components, messages, coroutines and the frame loop.
// The host program plays the engine's part through the Engine class below.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool _destroyed;
		public string name;

		public static implicit operator bool (Object o) => o != null && !o._destroyed;

		public static Object Instantiate (Object original) => Instantiate (original, ((GameObject)original).transform.position, ((GameObject)original).transform.rotation);

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original, copy = new GameObject (from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy._active = false;
			foreach (Component c in from._components) {
				if (c is Transform) continue;
				Component n = copy.Add (c.GetType ());
				// Every field is copied, private ones included, and no children come along, unlike
				// Unity, which copies only serialized fields and clones the whole hierarchy.
				for (System.Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue (n, f.GetValue (c));
				if (n is MonoBehaviour b) b._awake = b._started = false;
			}
			copy._active = from._active;
			copy.Wake ();
			return copy;
		}

		public static void Destroy (Object o, float t = 0) => Engine._destroy.Add ((o, t));
	}

	public class GameObject : Object
	{
		internal bool _active = true;
		internal readonly List<Component> _components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)Add (typeof (Transform));
			Engine._objects.Add (this);
		}

		public bool activeSelf => _active;
		public bool activeInHierarchy => _active && !_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T> () where T : Component => (T)Add (typeof (T));

		internal Component Add (System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance (type);
			c.gameObject = this;
			_components.Add (c);
			if (c is MonoBehaviour b) {
				Engine._behaviours.Add (b);
				Wake ();
			}
			return c;
		}

		internal void Wake ()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in _components.ToArray ())
				if (c is MonoBehaviour b && !b._awake) {
					b._awake = true;
					Engine.Call (b, "Awake");
				}
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in _components)
				if (c is T t) return t;
			return null;
		}

		public bool CompareTag (string tag) => this.tag == tag;

		/// <summary>
		/// Unlike Unity, no OnEnable or OnDisable is called here; deactivating only drops the
		/// object's coroutines.
		/// </summary>
		public void SetActive (bool value)
		{
			if (_active == value) return;
			_active = value;
			Engine.Show (name + (value ? ": shown" : ": hidden"));
			if (value) Wake ();
			else Engine._coroutines.RemoveAll (c => c.owner.gameObject == this);
		}

		public void SendMessage (string method, object value = null)
		{
			if (!(value == null ? Engine.Send (this, method) : Engine.Send (this, method, value)))
				Debug.Log ("SendMessage " + method + " has no receiver!");
		}

		/// <summary>
		/// In this stub a tag that is not defined gives null, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) => Engine._objects.Find (o => o.activeInHierarchy && o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();
		public bool CompareTag (string tag) => gameObject.tag == tag;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool _awake, _started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (Engine.Resume (c)) Engine._coroutines.Add (c);
			return c;
		}

		public void Invoke (string method, float time) => Engine._invokes.Add ((this, method, time));

		public static void print (object message) => Debug.Log (message);
	}

	public class Transform : Component
	{
		Transform _parent;
		Vector3 _local;
		Quaternion _localRotation = Quaternion.identity;

		public Transform parent {
			get => _parent;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				_parent = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get => _parent == null ? _local : _parent.position + _parent.rotation * _local;
			set => _local = _parent == null ? value : Quaternion.Inverse (_parent.rotation) * (value - _parent.position);
		}

		public Quaternion rotation {
			get => _parent == null ? _localRotation : _parent.rotation * _localRotation;
			set => _localRotation = _parent == null ? value : Quaternion.Inverse (_parent.rotation) * value;
		}

		public Vector3 forward => rotation * new Vector3 (0, 0, 1);
		public Vector3 up => rotation * new Vector3 (0, 1, 0);

		public void Rotate (float x, float y, float z) => _localRotation = _localRotation * Quaternion.Euler (x, y, z);
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	/// <summary>
	/// The host's side of the stand-in: loads scenes through Application.sceneLoader and runs frames.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> _objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> _coroutines = new List<Coroutine> ();
		internal static readonly List<(MonoBehaviour b, string method, float time)> _invokes = new List<(MonoBehaviour, string, float)> ();
		internal static readonly List<(Object o, float time)> _destroy = new List<(Object, float)> ();
		static readonly Dictionary<(System.Type, string, int), MethodInfo> _methods = new Dictionary<(System.Type, string, int), MethodInfo> ();
		static bool _quiet;

		/// <summary>Every object of the loaded scene, in the order it was made.</summary>
		public static IReadOnlyList<GameObject> objects => _objects;

		/// <summary>Prints what a player would see change.</summary>
		public static void Show (string line)
		{
			if (!_quiet) System.Console.WriteLine (line);
		}

		/// <summary>Clears the scene and builds scene n through the host's loader, quietly.</summary>
		public static void Load (int n)
		{
			foreach (GameObject o in _objects) o._destroyed = true;
			_objects.Clear ();
			_behaviours.Clear ();
			_coroutines.Clear ();
			_invokes.Clear ();
			_destroy.Clear ();
			Application._pending = -1;
			Application.loadedLevel = n;
			Show ("scene " + n);
			_quiet = true;
			try {
				Application.sceneLoader (n);
			} finally {
				_quiet = false;
			}
		}

		/// <summary>Runs one frame of the given length in seconds; a scene loaded at its end runs its first frame.</summary>
		public static void Frame (float step)
		{
			Time.deltaTime = step * Time.timeScale;
			foreach (MonoBehaviour b in _behaviours.ToArray ())
				if (Live (b)) {
					if (!b._started) {
						b._started = true;
						Call (b, "Start");
					}
					if (Live (b)) Call (b, "Update");
				}
			foreach (Coroutine c in _coroutines.ToArray ()) {
				c.wait -= Time.deltaTime;
				if (c.wait <= 1e-4f && _coroutines.Contains (c) && !Resume (c)) _coroutines.Remove (c);
			}
			for (int i = 0; i < _invokes.Count; i++) {
				var (b, method, time) = _invokes[i];
				_invokes[i] = (b, method, time - Time.deltaTime);
				if (time - Time.deltaTime <= 1e-4f) {
					_invokes.RemoveAt (i--);
					if (b) Call (b, method);
				}
			}
			foreach (MonoBehaviour b in _behaviours.ToArray ())
				if (Live (b) && b._started) Call (b, "LateUpdate");
			// Unlike Unity, which runs FixedUpdate on a fixed timestep before Update, here it runs
			// once per frame after LateUpdate and never while timeScale is 0. Bodies move only by
			// their velocity, with no gravity and no collisions.
			if (Time.timeScale > 0) {
				foreach (MonoBehaviour b in _behaviours.ToArray ())
					if (Live (b) && b._started) Call (b, "FixedUpdate");
				foreach (GameObject o in _objects)
					if (o.activeInHierarchy && o.GetComponent<Rigidbody> () is Rigidbody rb && !rb.isKinematic)
						o.transform.position += rb.velocity * Time.deltaTime;
			}
			for (int i = 0; i < _destroy.Count; i++) {
				var (o, time) = _destroy[i];
				_destroy[i] = (o, time - Time.deltaTime);
				if (time - Time.deltaTime <= 1e-4f) {
					_destroy.RemoveAt (i--);
					o._destroyed = true;
					if (o is GameObject g) {
						_objects.Remove (g);
						_behaviours.RemoveAll (b => b.gameObject == g);
					}
				}
			}
			Input.EndFrame ();
			if (Application._pending >= 0) {
				Load (Application._pending);
				Frame (step);
			}
		}

		/// <summary>Calls the message on each script of the object; false when none has it.</summary>
		public static bool Send (GameObject o, string method, params object[] args)
		{
			bool found = false;
			foreach (Component c in o._components.ToArray ())
				if (c is MonoBehaviour b)
					found |= Call (b, method, (object[])args.Clone ());
			return found;
		}

		static bool Live (MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		internal static bool Resume (Coroutine c)
		{
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (System.Exception e) {
				System.Console.Error.WriteLine ("error in " + c.owner.GetType ().Name + ": " + e);
				return false;
			}
			// Any yielded value other than WaitForSeconds resumes on the next frame, so yielding
			// another coroutine does not wait for it, unlike Unity.
			c.wait = c.routine.Current is WaitForSeconds w ? w.seconds : 0;
			return more;
		}

		/// <summary>
		/// Calls a message method found by name on the script's class or its base classes, public or
		/// not; an exception is reported and the frame goes on, as in the engine.
		/// </summary>
		internal static bool Call (MonoBehaviour b, string name, params object[] args)
		{
			var key = (b.GetType (), name, args.Length);
			if (!_methods.TryGetValue (key, out MethodInfo m)) {
				for (System.Type t = b.GetType (); m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == name && mi.GetParameters ().Length == args.Length) m = mi;
				_methods[key] = m;
			}
			if (m == null) return false;
			try {
				if (args.Length == 1 && args[0] is System.IConvertible) args[0] = System.Convert.ChangeType (args[0], m.GetParameters ()[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
				m.Invoke (b, args);
			} catch (System.Exception e) {
				System.Console.Error.WriteLine ("error in " + b.GetType ().Name + "." + name + ": " + (e.InnerException ?? e));
			}
			return true;
		}
	}
}
