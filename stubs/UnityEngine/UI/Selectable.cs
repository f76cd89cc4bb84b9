// Stand-in for the Unity engine (not in this repository): UnityEngine.UI controls: Button (onClick), Scrollbar (size).
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Selectable : MonoBehaviour
	{
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		ButtonClickedEvent clicked = new ButtonClickedEvent();

		public ButtonClickedEvent onClick
		{
			get { return clicked; }
			set { clicked = value; }
		}
	}

	// The progress bars use the handle's size (0..1).
	public class Scrollbar : Selectable
	{
		float handleSize = 0.2f;

		public float size
		{
			get { return handleSize; }
			set { handleSize = Mathf.Clamp01(value); }
		}
	}
}
