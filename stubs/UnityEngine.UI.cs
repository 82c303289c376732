// Stand-in for Unity's UI (UnityEngine.UI): the fields the game's scripts set and read; nothing is drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}

	/// <summary>Keeps value within minValue..maxValue, also when the bounds move.</summary>
	public class Slider : Component
	{
		float min, max = 1, current;

		public float minValue { get { return min; } set { min = value; this.value = current; } }
		public float maxValue { get { return max; } set { max = value; this.value = current; } }
		public float value { get { return current; } set { current = Math.Max(min, Math.Min(max, value)); } }
	}
}
