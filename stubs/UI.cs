// Stand-in for Unity's UI controls (UnityEngine.UI): the values that the scripts read and set. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Toggle : Behaviour
	{
		public bool isOn;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		float current;

		public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
	}
}
