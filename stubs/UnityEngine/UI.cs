// Stand-in for the Unity engine: the UI components and events that the game's scripts use, as plain state.
// Nothing is drawn; the host presses a button by invoking its onClick.
using System;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		UnityAction listeners;

		public void AddListener (UnityAction call) => listeners += call;

		public void Invoke () => listeners?.Invoke ();
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public UnityEvent onClick = new UnityEvent ();
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class GridLayoutGroup : Behaviour
	{
		public Vector2 spacing;
	}
}
