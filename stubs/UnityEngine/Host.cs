// Stand-in for Unity (engine not rebuilt): the host's part. It keeps the scene list and the scene's objects,
// calls Unity's messages on the components by name, runs coroutines, checks triggers and loads levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		internal static List<GameObject> objects = new List<GameObject>();
		static List<(string name, Action build)> scenes = new List<(string, Action)>();
		static List<(MonoBehaviour owner, IEnumerator routine, double wake)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GUITexture hover, pressed;
		static bool building;
		internal static object pendingLevel;
		internal static List<string> drawn = new List<string>();
		/// <summary>What the GUI drew in the last frame, GUI textures and UI texts included.</summary>
		public static List<string> screen = new List<string>();
		public static bool quit;

		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }
		internal static List<GameObject> Live() { return objects.FindAll(o => o.activeInHierarchy); }
		/// <summary>Every object of the scene, the inactive ones too.</summary>
		public static GameObject Find(string name) { return objects.Find(o => o.name == name && !o.destroyed && !o.prefab); }
		public static void MakePrefab(GameObject go) {
			go.prefab = true;
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		/// <summary>Loads a level by index or name at once: the old scene's objects go and the new one is built.</summary>
		public static void Load(object level) {
			int index = level is int i ? i : scenes.FindIndex(s => s.name == (string)level);
			if (index < 0 || index >= scenes.Count) {
				Debug.LogError("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.persistent) Destroy(go);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			building = true;
			scenes[index].build();
			building = false;
			foreach (GameObject go in objects.ToArray()) Wake(go);
		}

		/// <summary>Back to no scene at all, as a new start of the program.</summary>
		public static void Reset() {
			foreach (GameObject go in objects.ToArray()) Destroy(go);
			routines.Clear();
			touching.Clear();
			PlayerPrefs.values.Clear();
			Input.axes.Clear();
			Input.held.Clear();
			Time.now = 0;
			pendingLevel = null;
			quit = false;
			Screen.showCursor = true;
			Random.random = new System.Random(1);
		}

		internal static void Wake(GameObject go) {
			if (building || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed) {
					mb.awoken = true;
					Call(mb, "Awake", null);
					Call(mb, "Main", null);
				}
			foreach (Transform child in go.transform.children.ToArray()) Wake(child.gameObject);
		}

		internal static void Destroy(Object o) {
			if (o is null || o.destroyed) return;
			o.destroyed = true;
			if (o is Component c) { c.gameObject.components.Remove(c); return; }
			GameObject go = (GameObject)o;
			objects.Remove(go);
			foreach (Component comp in go.components) comp.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
			go.transform.SetParent(null);
		}

		/// <summary>Calls the named method on each script of the object; false when none has it.</summary>
		internal static bool Send(GameObject go, string name, object value) {
			bool received = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) received |= Call(mb, name, value);
			return received;
		}

		static bool Call(MonoBehaviour target, string name, object value) {
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method)) {
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = method;
			}
			if (method == null) return false;
			ParameterInfo[] ps = method.GetParameters();
			object arg = ps.Length == 0 ? null : value is string s && ps[0].ParameterType != typeof(string)
				? (ps[0].ParameterType.IsEnum ? Enum.Parse(ps[0].ParameterType, s) : Convert.ChangeType(s, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture))
				: value;
			try {
				object result = method.Invoke(target, ps.Length == 0 ? null : new[] { arg });
				if (result is IEnumerator routine) StartCoroutine(target, routine);
			} catch (TargetInvocationException e) {
				Console.WriteLine("Exception in " + type.Name + "." + name + ": " + e.InnerException);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			routines.Add((owner, routine, 0));
			Step(routines.Count - 1);
			return new Coroutine();
		}

		/// <summary>Runs a coroutine to its next yield: WaitForSeconds waits that long, anything else one frame.</summary>
		static void Step(int i) {
			(MonoBehaviour owner, IEnumerator routine, double wake) r = routines[i];
			bool more = false;
			if (r.owner) {
				try { more = r.routine.MoveNext(); } catch (Exception e) { Console.WriteLine("Exception in coroutine of " + r.owner.GetType().Name + ": " + e); }
			}
			int at = routines.IndexOf(r);
			if (!more) routines.RemoveAt(at);
			else routines[at] = (r.owner, r.routine, Time.now + (r.routine.Current is WaitForSeconds w ? w.seconds - 1e-4 : 1e-5));
		}

		static void Each(string message, bool starting = false) {
			foreach (GameObject go in Live())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed && go.activeInHierarchy && mb.started != starting) {
						mb.started = true;
						Call(mb, message, null);
					}
		}

		/// <summary>One frame: Start, FixedUpdate, Update, root motion, triggers, coroutines, LateUpdate, OnGUI,
		/// then a level asked for in the frame is loaded.</summary>
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.now += deltaTime;
			MouseMessages();
			Each("Start", true);
			Each("FixedUpdate");
			Each("Update");
			foreach (GameObject go in Live())
				if (go.GetComponent<Animator>() is Animator a && a.enabled) a.RootMotion(deltaTime);
			Triggers();
			foreach (var r in routines.ToArray()) {
				int i = routines.IndexOf(r);
				if (i >= 0 && Time.now >= r.wake) Step(i);
			}
			Each("LateUpdate");
			drawn.Clear();
			GUI.color = Color.white;
			Each("OnGUI");
			screen = new List<string>(drawn);
			foreach (GameObject go in Live()) {
				if (go.GetComponent<GUITexture>() is GUITexture g && g.enabled) {
					Rect r = g.ScreenRect();
					screen.Add("guiTexture " + go.name + " at " + new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height) + " " + g.color);
				}
				if (go.GetComponent<UI.Text>() is UI.Text t && t.enabled) screen.Add("text " + go.name + " \"" + t.text + "\"");
			}
			Input.down.Clear();
			Input.up.Clear();
			if (pendingLevel != null) {
				object level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>OnMouseEnter, OnMouseExit and OnMouseUp for the GUI texture under the mouse.</summary>
		static void MouseMessages() {
			GUITexture over = null;
			foreach (GameObject go in Live())
				if (go.GetComponent<GUITexture>() is GUITexture g && g.enabled && g.ScreenRect().Contains(new Vector2(Input.mousePosition.x, Input.mousePosition.y))) over = g;
			if (over != hover) {
				if (hover) Send(hover.gameObject, "OnMouseExit", null);
				if (over) Send(over.gameObject, "OnMouseEnter", null);
				hover = over;
			}
			if (Input.GetMouseButtonDown(0)) pressed = over;
			if (Input.GetMouseButtonUp(0) && pressed) Send(pressed.gameObject, "OnMouseUp", null);
		}

		/// <summary>OnTriggerEnter and OnTriggerExit, to both objects, while a moving collider (a character
		/// controller, or one with a Rigidbody) starts or stops overlapping a trigger.</summary>
		static void Triggers() {
			List<Collider> all = Physics.Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider trigger in all)
				foreach (Collider other in all)
					if (trigger.isTrigger && !other.isTrigger && (Moving(trigger) || Moving(other)) && trigger.Overlaps(other)) now.Add((trigger, other));
			foreach (var pair in now)
				if (!touching.Contains(pair)) Touch(pair, "OnTriggerEnter");
			foreach (var pair in touching)
				if (!now.Contains(pair) && pair.Item1 && pair.Item2) Touch(pair, "OnTriggerExit");
			touching = now;
		}
		static bool Moving(Collider c) { return c is CharacterController || c.GetComponent<Rigidbody>() != null; }
		static void Touch((Collider trigger, Collider other) pair, string message) {
			Send(pair.trigger.gameObject, message, pair.other);
			Send(pair.other.gameObject, message, pair.trigger);
		}
	}
}
