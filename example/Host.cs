using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: boots the game on the engine stand-in, then reads typed commands until the input
/// ends, runs the frames they ask for and prints what changed on screen and what the devices did.
/// </summary>
public static class Host
{
	const string Help = "commands: click HANDLER [NUMBER], wait SECONDS, key KEYCODE, touch X Y DX DY [X2 Y2 DX2 DY2], hit NAME OTHER, gizmos, prefs [KEY...], load SCENE, look NAME, screen WIDTH HEIGHT";

	static Dictionary<string, string> shown = new Dictionary<string, string>();
	static int loads;

	static void Main()
	{
		Scenes.Boot();
		Console.Write(Changes(Look()));
		Console.WriteLine(Help);
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.Write(Run(line));
	}

	/// <summary>Carries out one command and tells what it changed.</summary>
	public static string Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		try
		{
			string said = Do(words);
			if (said != null)
				return said;
		}
		catch (Exception e)
		{
			return "cannot do '" + line + "': " + e.Message + "; " + Help + "\n";
		}
		return Changes(Look());
	}

	static string Do(string[] words)
	{
		switch (words[0])
		{
			case "click":
				// A button that a script has switched off calls nothing.
				if (Scenes.Buttons.TryGetValue(words[1], out string wired) && GameObject.Find(wired)?.GetComponent<Button>() is Button button && !button.interactable)
					return wired + " button is off: " + words[1] + " not called\n";
				return Click(words[1], words.Length > 2 ? Number(words[2]) : 0) ? null : "no handler " + words[1] + " in this scene\n";
			case "wait": Wait(Number(words[1])); return null;
			case "key":
				Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Frame();
				return null;
			case "touch":
				Touch[] fingers = new Touch[(words.Length - 1) / 4];
				for (int i = 0; i < fingers.Length; i++)
				{
					Vector2 delta = new Vector2(Number(words[4 * i + 3]), Number(words[4 * i + 4]));
					fingers[i] = new Touch { position = new Vector2(Number(words[4 * i + 1]), Number(words[4 * i + 2])), deltaPosition = delta,
						phase = delta.x == 0 && delta.y == 0 ? TouchPhase.Stationary : TouchPhase.Moved };
				}
				Engine.Touch(fingers);
				Frame();
				return null;
			case "hit":
				GameObject a = GameObject.Find(words[1]), b = GameObject.Find(words[2]);
				if (a == null || b == null)
					return "no object " + (a == null ? words[1] : words[2]) + " in this scene\n";
				Hit(a, b);
				return null;
			case "gizmos":
				foreach (GameObject go in Engine.Objects)
					foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
						Engine.Call(script, "OnDrawGizmos", null);
				return null;
			case "prefs":
				StringBuilder prefs = new StringBuilder();
				foreach (KeyValuePair<string, object> pref in PlayerPrefs.Saved)
					if (words.Length == 1 || Array.IndexOf(words, pref.Key, 1) > 0)
						prefs.Append(pref.Key + " = " + pref.Value + "\n");
				return prefs.ToString();
			case "load":
				if (Array.IndexOf(Scenes.Names, words[1]) < 0)
					return "no scene " + words[1] + " to load\n";
				Application.LoadLevel(words[1]);
				Frame();
				return null;
			case "look":
				StringBuilder places = new StringBuilder();
				foreach (GameObject go in Engine.Objects)
					if (go.name == words[1])
					{
						Transform t = go.transform;
						places.Append(go.name + " at " + t.position + ", forward " + t.forward + ", up " + t.rotation * Vector3.up);
						if (go.GetComponent<RectTransform>() is RectTransform rect)
							places.Append(", size " + rect.sizeDelta.x + " x " + rect.sizeDelta.y);
						places.Append("\n");
					}
				return places.Length > 0 ? places.ToString() : "no object " + words[1] + " in this scene\n";
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				return null;
			default: throw new ArgumentException("no command " + words[0]);
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>A button: the open scene's public handler of that name, then one frame.</summary>
	public static bool Click(string handler, float number = 0)
	{
		foreach (GameObject go in Engine.Objects)
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
			{
				MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (!go.activeInHierarchy || method == null)
					continue;
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new object[] { number } : null, null);
				Frame();
				return true;
			}
		return false;
	}

	/// <summary>One frame; a scene that it loads gets its first frame too, so it has started.</summary>
	public static void Frame()
	{
		int loads;
		do
		{
			loads = Engine.Loads;
			Engine.Frame();
		}
		while (Engine.Loads != loads);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
			Frame();
	}

	/// <summary>The physics engine's part: the two objects touch, each told with a contact, then one frame.</summary>
	public static void Hit(GameObject a, GameObject b)
	{
		Vector3 normal = (a.transform.position - b.transform.position).normalized;
		ContactPoint contact = new ContactPoint { point = b.transform.position, normal = normal == Vector3.zero ? Vector3.up : normal };
		a.SendMessage("OnCollisionEnter", new Collision { gameObject = b, contacts = new[] { contact } });
		contact.normal = -contact.normal;
		b.SendMessage("OnCollisionEnter", new Collision { gameObject = a, contacts = new[] { contact } });
		Frame();
	}

	// What the screen shows now, part by part.
	static Dictionary<string, string> Look()
	{
		Dictionary<string, string> seen = new Dictionary<string, string>();
		foreach (GameObject go in Engine.Objects)
		{
			string at = go.name + "\u0001" + go.GetInstanceID() + "\u0001";
			seen[at] = go.activeInHierarchy ? "shown" : "hidden";
			if (go.GetComponent<Text>() is Text text)
				seen[at + "text"] = text.enabled ? text.text : "(hidden)";
			if (go.GetComponent<Canvas>() is Canvas canvas)
				seen[at + "canvas"] = canvas.enabled ? "shown" : "hidden";
			if (go.GetComponent<RawImage>() is RawImage image)
				seen[at + "image"] = !image.enabled ? "hidden" : image.texture == null ? "shown" : "shown " + image.texture;
			if (go.GetComponent<Button>() is Button button)
				seen[at + "button"] = button.interactable ? "on" : "off";
			if (go.GetComponent<Scrollbar>() is Scrollbar bar)
				seen[at + "bar"] = bar.size.ToString("0.##", CultureInfo.InvariantCulture);
			if (go.GetComponent<Camera>() is Camera camera)
			{
				seen[at + "field of view"] = camera.fieldOfView.ToString("0.##", CultureInfo.InvariantCulture);
				seen[at + "looks"] = camera.transform.forward.ToString();
			}
		}
		return seen;
	}

	// A part's key is its object's name, its id and what is shown of it.
	static string Label(string key)
	{
		string[] parts = key.Split('\u0001');
		return parts[2] == "" ? parts[0] : parts[0] + " " + parts[2];
	}

	// The level loaded, each part that changed, and what the devices did, each line once with its count, where it last came.
	static string Changes(Dictionary<string, string> now)
	{
		StringBuilder said = new StringBuilder();
		bool loaded = loads != Engine.Loads;
		if (loaded)
			said.Append("level " + Application.loadedLevelName + "\n");
		loads = Engine.Loads;
		foreach (KeyValuePair<string, string> part in now)
		{
			bool isNew = !shown.TryGetValue(part.Key, out string before);
			// A new scene's parts are told only where they are not plainly shown and on.
			if (before != part.Value && !(isNew && loaded && (part.Value == "shown" || part.Value == "on")))
				said.Append(Label(part.Key) + ": " + part.Value + "\n");
		}
		foreach (string gone in shown.Keys)
			if (!now.ContainsKey(gone) && gone.EndsWith('\u0001') && !loaded)
				said.Append(Label(gone) + ": removed\n");
		shown = now;
		List<string> lines = new List<string>();
		Dictionary<string, int> times = new Dictionary<string, int>();
		for (int i = Engine.Reports.Count - 1; i >= 0; i--)
		{
			string report = Engine.Reports[i];
			if (!times.ContainsKey(report))
				lines.Insert(0, report);
			times[report] = times.GetValueOrDefault(report) + 1;
		}
		foreach (string report in lines)
			said.Append(report + (times[report] > 1 ? " (x" + times[report] + ")" : "") + "\n");
		Engine.Reports.Clear();
		return said.ToString();
	}
}
