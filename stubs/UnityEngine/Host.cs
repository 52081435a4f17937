// Part of the engine stand-in (UnityEngine): the host's side of the engine, the one scene, the frame and its messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		static List<GameObject> scene = new List<GameObject>();
		static List<Coroutine> routines = new List<Coroutine>();
		static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static bool loading = true;
		static object pendingLevel;
		static bool pendingAdditive;
		static AsyncOperation pendingOperation;
		static double fixedTime;

		/// <summary>Called with the level (an index or a name) once the scene has been emptied for it.</summary>
		public static Action<object> SceneLoader;
		/// <summary>The last level loaded, an index or a name.</summary>
		public static object Level;

		public static Vector3 mousePosition;
		public static bool[] mouseButtons = new bool[3];
		internal static bool[] lastMouseButtons = new bool[3];
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static string inputString = string.Empty;
		public static Vector3 acceleration;
		public static int screenWidth, screenHeight, maxTextureSize;

		/// <summary>What GUI drew in the last frame.</summary>
		public static List<string> Drawn = new List<string>();
		public static List<string> Logs = new List<string>();
		public static List<string> Errors = new List<string>();
		public static string Url;
		public static bool Quitted;
		public static int Vibrations;

		static Host() { Reset(); }

		/// <summary>Empties the scene and resets time, input and what was seen. Objects built next wake on the first frame.</summary>
		public static void Reset()
		{
			Empty();
			loading = true;
			pendingLevel = null;
			SceneLoader = null;
			Level = null;
			Application.loadedLevel = 0;
			Time.now = fixedTime = 0;
			Time.delta = 0;
			Time.frames = 0;
			Time.timeScale = 1;
			Time.captureFramerate = 0;
			mousePosition = Vector3.zero;
			mouseButtons = new bool[3];
			lastMouseButtons = new bool[3];
			keysDown.Clear();
			touches = new Touch[0];
			inputString = string.Empty;
			acceleration = Vector3.zero;
			screenWidth = 800;
			screenHeight = 600;
			maxTextureSize = 2048;
			PlayerPrefs.ints.Clear();
			Drawn.Clear();
			Logs.Clear();
			Errors.Clear();
			Url = null;
			Quitted = false;
			Vibrations = 0;
		}

		/// <summary>Holds go, with all below it, out of the scene: no messages, not found, not cleared by a level load.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			scene.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		/// <summary>A press of the left button at a pixel for one frame, let go in the next.</summary>
		public static void Click(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseButtons[0] = true;
			Frame();
			mouseButtons[0] = false;
			Frame();
		}

		/// <summary>Runs frames of dt for the span of unscaled seconds.</summary>
		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = 0; i < Math.Round(seconds / dt); i++) Frame(dt);
		}

		public static void Frame(float dt = 0.02f)
		{
			if (Time.captureFramerate > 0) dt = 1f / Time.captureFramerate;
			float scaled = dt * Time.timeScale;
			Time.now += scaled;
			Time.frames++;
			if (loading)
			{
				loading = false;
				foreach (GameObject go in scene.ToArray()) Awaken(go);
			}
			foreach (Component c in Behaviours()) Begin(c);
			fixedTime += scaled;
			// There is no cap on fixed steps here: a long frame runs as many FixedUpdate and
			// physics steps as fit, where Unity stops adding them once Time.maximumDeltaTime is
			// reached.
			while (Time.timeScale > 0 && fixedTime >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.delta = Time.fixedDeltaTime;
				Send("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.delta = scaled;
			Send("Update");
			Resume(false);
			Send("LateUpdate");
			Drawn.Clear();
			// OnGUI is sent once per frame here; Unity calls it at least twice a frame, for layout
			// and repaint, and again for each input event.
			Send("OnGUI");
			Resume(true);
			Array.Copy(mouseButtons, lastMouseButtons, 3);
			keysDown.Clear();
			inputString = string.Empty;
			for (int i = 0; i < destroys.Count; i++)
			{
				if (destroys[i].Value > Time.now + 1e-5) continue;
				DestroyNow(destroys[i].Key);
				destroys.RemoveAt(i--);
			}
			if (pendingLevel != null) LoadPending();
		}

		internal static void Register(GameObject go) { scene.Add(go); }

		/// <summary>Every object in the scene, active or not.</summary>
		public static GameObject[] All() { return scene.ToArray(); }

		/// <summary>The scene's active objects that are not destroyed.</summary>
		internal static List<GameObject> Live()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in scene) if (go.isActive && !go.destroyed) list.Add(go);
			return list;
		}

		static List<Component> Behaviours()
		{
			List<Component> list = new List<Component>();
			foreach (GameObject go in Live()) foreach (Component c in go.components) if (c is MonoBehaviour) list.Add(c);
			return list;
		}

		static bool Runs(Component c)
		{
			return c && c.gameObject.isActive && ((Behaviour)c).enabled;
		}

		static void Begin(Component c)
		{
			if (c.started || !Runs(c)) return;
			c.started = true;
			Call(c, "Start", null, true);
		}

		static void Send(string message)
		{
			foreach (Component c in Behaviours())
			{
				Begin(c);
				if (Runs(c)) Call(c, message, null, true);
			}
		}

		/// <summary>Awake for the components of an active object in the scene that have not had it.</summary>
		internal static void Awaken(GameObject go)
		{
			if (loading || go.prefab || !go.isActive || go.destroyed) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c.awoken || !(c is MonoBehaviour)) continue;
				c.awoken = true;
				// Sends Awake alone; Unity follows a behaviour's Awake with OnEnable, which this
				// never calls.
				Call(c, "Awake", null, true);
			}
		}

		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static MethodInfo Find(Type type, string name, object arg)
		{
			string key = type.FullName + ":" + name + ":" + (arg == null ? "" : arg.GetType().FullName);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 || (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))))
					{
						found = m;
						break;
					}
				}
			}
			return methods[key] = found;
		}

		/// <summary>Calls a message by name on a MonoBehaviour; errors are logged where catchErrors, else thrown on.</summary>
		internal static bool Call(Component c, string name, object arg, bool catchErrors)
		{
			MethodInfo m = Find(c.GetType(), name, arg);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
				IEnumerator routine = r as IEnumerator;
				if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e)
			{
				if (!catchErrors) ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				Debug.LogError(e.InnerException);
			}
			catch (Exception e)
			{
				if (!catchErrors) throw;
				Debug.LogError(e);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			Step(co);
			if (!co.done) routines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			if (!co.routine.MoveNext())
			{
				co.done = true;
				return;
			}
			co.wait = co.routine.Current;
			co.frame = Time.frames;
			WaitForSeconds w = co.wait as WaitForSeconds;
			if (w != null) co.resumeAt = Time.now + w.seconds;
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.wait;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is WaitForSeconds) return Time.now >= co.resumeAt - 1e-5f;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is WWW) return ((WWW)w).isDone;
			return Time.frames > co.frame;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Coroutine co in routines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.isActive)
				{
					co.done = true;
					continue;
				}
				if (!Ready(co, endOfFrame)) continue;
				try
				{
					Step(co);
				}
				catch (Exception e)
				{
					co.done = true;
					Debug.LogError(e);
				}
			}
			routines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(GameObject go)
		{
			foreach (Coroutine co in routines) if (co.owner.gameObject == go) co.done = true;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in routines) if (co.owner == owner) co.done = true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj) destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				// Destroying sends no OnDisable or OnDestroy here, though Unity sends them to the
				// destroyed behaviours.
				foreach (Component part in go.components) part.destroyed = true;
				Transform parent = go.transform.parentTransform;
				if (parent != null) parent.children.Remove(go.transform);
				scene.Remove(go);
				StopCoroutines(go);
			}
			else if (c is Transform)
			{
				// Here destroying a Transform destroys its whole GameObject; Unity refuses to
				// destroy a Transform and logs an error instead.
				DestroyNow(c.gameObject);
				return;
			}
			else if (c != null)
			{
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}

		internal static AsyncOperation RequestLevel(object level, bool additive)
		{
			pendingLevel = level;
			pendingAdditive = additive;
			return pendingOperation = new AsyncOperation();
		}

		/// <summary>Destroys every object in the scene, with its coroutines, pending destroys and contacts.</summary>
		static void Empty()
		{
			foreach (GameObject go in scene.ToArray()) DestroyNow(go);
			routines.Clear();
			destroys.Clear();
			Physics.Reset();
		}

		static void LoadPending()
		{
			object level = pendingLevel;
			AsyncOperation op = pendingOperation;
			pendingLevel = null;
			if (!pendingAdditive) Empty();
			if (level is int) Application.loadedLevel = (int)level;
			Level = level;
			loading = true;
			if (SceneLoader != null) SceneLoader(level);
			op.isDone = true;
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<GameObject> made = new List<GameObject>();
			GameObject copy = Clone(source, null, map, made);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = rotation ?? source.transform.rotation;
			foreach (KeyValuePair<object, object> pair in map)
			{
				Component from = pair.Key as Component;
				if (from != null && !(from is Transform)) CopyFields(from, pair.Value, from.GetType(), map);
			}
			foreach (GameObject go in made) scene.Add(go);
			foreach (GameObject go in made) Awaken(go);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject go = new GameObject(true);
			go.name = source.name;
			go.tag = source.tag;
			go.layer = source.layer;
			go.isActive = source.isActive;
			Transform t = (Transform)go.Attach(new Transform());
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			if (parent != null)
			{
				t.parentTransform = parent;
				parent.children.Add(t);
			}
			map[source] = go;
			map[source.transform] = t;
			made.Add(go);
			for (int i = 1; i < source.components.Count; i++)
			{
				Component c = source.components[i];
				map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			}
			foreach (Transform child in source.transform.children) Clone(child.gameObject, t, map, made);
			return go;
		}

		/// <summary>Copies what the engine would keep: all of its own components' fields, the scripts' public ones.</summary>
		static void CopyFields(object from, object to, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private script fields are skipped even when marked [SerializeField], which
					// Unity's Instantiate does copy.
					if (f.IsNotSerialized || (!engine && !f.IsPublic)) continue;
					f.SetValue(to, Map(f.GetValue(from), map));
				}
			}
		}

		static object Map(object value, Dictionary<object, object> map)
		{
			// A null field stays null in the copy; Unity's serializer would give a field of a
			// [Serializable] class a new instance instead.
			if (value == null) return null;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			Array a = value as Array;
			if (a != null && a.Rank == 1)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) copy.SetValue(Map(a.GetValue(i), map), i);
				return copy;
			}
			Type type = value.GetType();
			if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly)
			{
				object copy = Activator.CreateInstance(type, true);
				CopyFields(value, copy, type, map);
				return copy;
			}
			// Lists and other base-library collections land here, because the class test above
			// excludes that library's types. The copy therefore shares them with the original,
			// where Unity gives the copy its own serialized List.
			return value;
		}
	}
}
