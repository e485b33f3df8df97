// Stand-in for the rest of the Unity engine that the game's scripts call: saved prefs, the
// application, time, input, screen, log, resources, sign-in, animation, camera, rendering, sound,
// physics, particles, immediate GUI, gizmos and the web request. Plain replacements written from
// their callers, not the engine's code; each device tells the host what it did through
// Engine.Report.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		/// <summary>Every saved key with its value, for the host.</summary>
		public static readonly Dictionary<string, object> Saved = new Dictionary<string, object>();
		public static int GetInt(string key) { return Saved.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Saved.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static void SetInt(string key, int value) { Saved[key] = value; }
		public static void SetFloat(string key, float value) { Saved[key] = value; }
		public static void DeleteAll() { Saved.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		// No browser here: the address is reported.
		public static void OpenURL(string url) { Engine.Report("open " + url); }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get { return 0.02f; } }
		public static float timeScale = 1;
	}

	public enum KeyCode { LeftArrow, RightArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>Set by the host for one frame (Engine.Press, Engine.Touch).</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	/// <summary>Set by the host.</summary>
	public static class Screen
	{
		public static int width = 1032, height = 600;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("log " + message); }
	}

	public static class Resources
	{
		// Art is not here: a blank placeholder object named after the path.
		public static Object Load(string path) { return new GameObject(path, false); }
	}

	public static class Social
	{
		public class LocalUser
		{
			// No sign-in service here: it always refuses.
			public void Authenticate(Action<bool> callback)
			{
				Engine.Report("sign-in refused: no sign-in service here");
				callback(false);
			}
		}
		public static LocalUser localUser = new LocalUser();
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Plays blank placeholder clips of one second.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		double end;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state))
					states[name] = state = new AnimationState();
				return state;
			}
		}
		public bool isPlaying { get { return Engine.now < end; } }
		public bool Play() { return Play("default clip"); }
		public bool Play(string animation)
		{
			end = Engine.now + 1 / this[animation].speed;
			Engine.Report(name + " plays " + animation);
			return true;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Canvas : Behaviour { }
	public class Renderer : Component
	{
		public Material material;
	}
	public class Material : Object { }
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play()
		{
			isPlaying = true;
			Engine.Report("sound " + clip + (loop ? " plays, looping" : " plays"));
		}
		public void Stop()
		{
			if (isPlaying)
				Engine.Report("sound " + clip + " stops");
			isPlaying = false;
		}
		public void PlayOneShot(AudioClip clip) { Engine.Report("sound " + clip); }
	}

	/// <summary>The frame loop moves the body by its velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		// A force over one fixed step of 0.02 s.
		public void AddForce(Vector3 force) { velocity += force * (0.02f / mass); }
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	/// <summary>Made by the host, which plays the physics engine's part.</summary>
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) { Engine.Report("draw " + image + " at " + position); }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { Engine.Report("gizmo line " + from + " to " + to + " " + color); }
		public static void DrawWireSphere(Vector3 center, float radius) { Engine.Report("gizmo sphere " + center + " r " + radius + " " + color); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// A real HTTP GET, done when made. It goes only through the proxy that the http_proxy setting
	/// names (a server on this machine); with none set it fails without sending.
	/// </summary>
	public class WWW
	{
		public readonly string error;

		public WWW(string url)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			if (string.IsNullOrEmpty(proxy))
			{
				error = "offline: no http_proxy set";
				return;
			}
			try
			{
				HttpClientHandler handler = new HttpClientHandler { Proxy = new WebProxy(proxy), UseProxy = true };
				using (HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(5) })
				using (HttpResponseMessage answer = client.GetAsync(url).Result)
					if (!answer.IsSuccessStatusCode)
						error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}
	}
}
