// Stand-in for the Unity engine's player loop: the stand-in's own small class, not an engine API.
// The host drives it frame by frame; it keeps the open scene, runs the scripts' Awake, Start,
// Update and OnGUI, their coroutines and Invokes, moves rigid bodies, carries out delayed Destroys
// and level loads, and collects what the devices did (Report) for the host to show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public double wake;
			public int frame;
			public bool stopped;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static double now;
		internal static int frameCount;
		internal static string pendingLevel;

		/// <summary>What the devices did since the host last cleared it: sounds, addresses, ads, logs, drawings.</summary>
		public static readonly List<string> Reports = new List<string>();
		/// <summary>Builds the named scene; set by the host.</summary>
		public static Action<string> LoadScene;
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		/// <summary>How many levels have been loaded.</summary>
		public static int Loads { get; private set; }

		public static void Report(string line) { Reports.Add(line); }

		/// <summary>Empties the scene and the saved prefs and sets the clock back, for a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			behaviours.Clear();
			routines.Clear();
			destroys.Clear();
			PlayerPrefs.DeleteAll();
			Reports.Clear();
			now = 0;
			frameCount = 0;
			Time.timeScale = 1;
			pendingLevel = null;
			Application.loadedLevelName = null;
		}

		/// <summary>Sets the input of the next frame: keys that go down, fingers on the screen.</summary>
		public static void Press(KeyCode key) { Input.keysDown.Add(key); }
		public static void Touch(params Touch[] touches) { Input.touches = touches; }

		public static void Frame()
		{
			frameCount++;
			// The frame's time as written (0.02, not the float's 0.0199999995), so 50 frames make 1 s.
			now += (double)(decimal)(Time.deltaTime * Time.timeScale);
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour b = behaviours[i];
				if (!b.started && Live(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			int count = behaviours.Count;
			foreach (string phase in new[] { "Update", "OnGUI" })
				for (int i = 0; i < count; i++)
					if (behaviours[i].started && Live(behaviours[i]))
						Call(behaviours[i], phase, null);
			for (int i = 0; i < routines.Count; i++)
			{
				Routine r = routines[i];
				if (!r.stopped && !r.owner.destroyed && r.frame < frameCount && now + 1e-9 >= r.wake)
					Step(r);
			}
			routines.RemoveAll(r => r.stopped || r.owner.destroyed);
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null)
					go.transform.position += body.velocity * (Time.deltaTime * Time.timeScale);
			}
			foreach (KeyValuePair<Object, double> due in destroys.FindAll(d => d.Value <= now + 1e-9))
			{
				destroys.Remove(due);
				if (due.Key is GameObject go)
					Remove(go);
				else if (!due.Key.destroyed)
				{
					Component c = (Component)due.Key;
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && !go.kept)
						Remove(go);
				Application.loadedLevelName = level;
				Loads++;
				LoadScene(level);
			}
			behaviours.RemoveAll(b => b.destroyed);
			Input.keysDown.Clear();
			Input.touches = new Touch[0];
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		internal static void Join(MonoBehaviour b)
		{
			behaviours.Add(b);
			Call(b, "Awake", null);
		}

		/// <summary>Calls a script's method by name, as the engine's messages do; no such method does nothing.</summary>
		public static object Call(MonoBehaviour b, string name, object value)
		{
			string key = b.GetType().FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				method = methods[key] = b.GetType().GetMethod(name, flags, null, Type.EmptyTypes, null)
					?? Array.Find(b.GetType().GetMethods(flags), m => m.Name == name && m.GetParameters().Length == 1);
			}
			if (method == null)
				return null;
			object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
			return method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add(r);
			Step(r);
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Routine r in routines)
				if (r.owner == owner && r.name == name)
					r.stopped = true;
		}

		// A routine resumes on a later frame, once its wait has passed: null and WaitForSeconds(0)
		// on the next frame, a WWW once it is done (it is done when made).
		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				r.stopped = true;
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = now + (wait != null ? wait.seconds : 0);
			r.frame = frameCount;
		}

		internal static IEnumerator Later(MonoBehaviour owner, string name, float time)
		{
			yield return new WaitForSeconds(time);
			Call(owner, name, null);
		}

		internal static void DestroyLater(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, now + t));
		}

		// Ends the object, its children and its components, and with them their coroutines.
		static void Remove(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				Remove(child.gameObject);
			go.transform.parent = null;
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			objects.Remove(go);
		}

		// Clones the object with its children and components, field values included; references
		// to parts of the original point at the clone's own parts.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> parts = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, parts);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> part in parts)
				if (part.Key is Component)
					CopyFields(part.Key, part.Value, parts);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour b in copy.GetComponentsInChildren<MonoBehaviour>())
				Join(b);
			return parts[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> parts)
		{
			GameObject copy = new GameObject(source.name);
			parts[source] = copy;
			copy.tag = source.tag;
			copy.active = source.active;
			foreach (Component c in source.components)
			{
				Component made = c is Transform && !(c is RectTransform) ? copy.transform : (Component)Activator.CreateInstance(c.GetType());
				if (made != copy.transform)
					copy.Attach(made);
				parts[c] = made;
			}
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, copy.transform, parts);
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> parts)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour) || t == typeof(Transform))
					continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly)
						continue;
					object value = f.GetValue(from);
					if (value is Object o && parts.TryGetValue(o, out Object mine))
						value = mine;
					else if (value is Object[] array)
					{
						Array copied = (Array)array.Clone();
						for (int i = 0; i < copied.Length; i++)
							if (array[i] != null && parts.TryGetValue(array[i], out Object own))
								copied.SetValue(own, i);
						value = copied;
					}
					f.SetValue(to, value);
				}
			}
		}
	}
}
