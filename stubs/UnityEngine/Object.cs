// Stand-in for the Unity engine: the scene's objects, their components and transforms. Only what the game's
// scripts and the example call. Transforms hold world positions and rotations; a parent only orders children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal bool kept;

		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var clone = new GameObject (source.name + "(Clone)");
			clone.SetActive (source.activeSelf);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (var c in source.components.Where (c => !(c is Transform))) {
				var copy = (Component)c.MemberwiseClone ();
				copy.gameObject = clone;
				if (copy is Behaviour b)
					b.awoken = b.started = false;
				clone.components.Add (copy);
			}
			// Only the object's own components are copied, shallowly and field by field, and no
			// children come along, where Unity clones the whole hierarchy.
			return original is GameObject ? clone : clone.GetComponent (original.GetType ());
		}

		public static void Destroy (Object obj, float t = 0) => PlayerLoop.destroys.Add ((obj, Time.time + t));

		public static void DontDestroyOnLoad (Object target) => (target as GameObject ?? ((Component)target).gameObject).kept = true;

		public static Object[] FindObjectsOfType (Type type) =>
			GameObject.all.Where (o => o.activeInHierarchy)
				.SelectMany<GameObject, Object> (o => type == typeof (GameObject) ? new Object[] { o } : o.components.Where (type.IsInstanceOfType))
				.ToArray ();

		internal virtual void Kill ()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) => active = value;

		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		public Component AddComponent (Type type)
		{
			// Awake is not called here but on the next frame, whereas Unity runs Awake inside
			// AddComponent on an active object.
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component => (T)GetComponent (typeof (T));

		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);

		// Calls the named message on every script of this object that has it.
		public void SendMessage (string methodName, object value)
		{
			// A name that no script has does nothing here, where Unity by default logs an error
			// that the message had no receiver.
			foreach (var b in components.OfType<Behaviour> ().ToArray ())
				PlayerLoop.Call (b, methodName, value);
		}

		internal override void Kill ()
		{
			base.Kill ();
			all.Remove (this);
			foreach (var c in components)
				c.Kill ();
			foreach (Transform child in transform)
				child.gameObject.Kill ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();

		public Component GetComponent (Type type) => gameObject.GetComponent (type);

		public T GetComponentInParent<T> () where T : Component
		{
			for (var t = transform; t != null; t = t.parent)
				if (t.GetComponent<T> () is T found)
					return found;
			return null;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) => PlayerLoop.StartCoroutine (this, routine);

		public static void print (object message) => Console.WriteLine (message);
	}

	public enum Space
	{
		World,
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 forward => rotation * Vector3.forward;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public int GetSiblingIndex () => parent == null ? 0 : parent.children.IndexOf (this);

		public IEnumerator GetEnumerator () => children.ToList ().GetEnumerator ();

		public void Rotate (Vector3 eulers, Space relativeTo) => rotation = Quaternion.Euler (eulers) * rotation;

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt (Vector3 worldPosition) => rotation = Quaternion.LookRotation (worldPosition - position);
	}
}
