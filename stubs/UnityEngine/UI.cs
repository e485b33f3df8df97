// Stand-in for the Unity engine's UI parts (UnityEngine.UI): plain replacements written from what
// the game's scripts call. Each is a Behaviour. Not the engine's code.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}

	public class Scrollbar : Behaviour
	{
		float value;
		// Kept within 0..1, as the engine does.
		public float size { get { return value; } set { this.value = System.Math.Max(0, System.Math.Min(1, value)); } }
	}
}
