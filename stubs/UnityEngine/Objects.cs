// Stand-in for the Unity engine, not Unity's code: objects, components and the script base
// classes, written from what the game's scripts call. Engine.cs gives the scripts their life.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>False for null and for destroyed objects, as in the engine.</summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static T Instantiate<T>(T original) where T : Object { return (T)original.Clone(); }

		public static void Destroy(Object obj) { obj.Remove(); }

		/// <summary>Keeps the root object of target through scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var t = ((target as Component)?.gameObject ?? (GameObject)target).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.kept = true;
		}

		internal virtual Object Clone() { return (Object)MemberwiseClone(); }
		internal virtual void Remove() { destroyed = true; }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		/// <summary>The transform is a RectTransform when one is named among the components.</summary>
		public GameObject(string name = "New Game Object", params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(type);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Engine.Activate(this, value);
		}

		/// <summary>Scripts get Awake and OnEnable when the engine next wakes the scene's objects.</summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		/// <summary>Calls the method on every script of the object; logs an error when none has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var script in GetComponents<MonoBehaviour>()) received |= Engine.Send(script, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal override Object Clone()
		{
			var copy = (GameObject)base.Clone();
			copy.kept = false;
			copy.components = components.Select(c => (Component)c.Clone()).ToList();
			foreach (var c in copy.components) c.gameObject = copy;
			copy.transform = (Transform)copy.components[0];
			foreach (var child in transform.children) ((GameObject)child.gameObject.Clone()).transform.SetParent(copy.transform, false);
			Engine.objects.Add(copy);
			return copy;
		}

		internal override void Remove()
		{
			foreach (var child in transform.children.ToArray()) child.gameObject.Remove();
			foreach (var c in components) c.destroyed = true;
			transform.SetParent(null, false);
			Engine.objects.Remove(this);
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		internal override void Remove()
		{
			gameObject.components.Remove(this);
			destroyed = true;
		}
	}

	/// <summary>A position is its parents' positions plus its localPosition.</summary>
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform up;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Vector3 InverseTransformPoint(Vector3 world) { return world - position; }

		public Transform parent { get { return up; } set { SetParent(value, true); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			var world = position;
			up?.children.Remove(this);
			up = parent;
			up?.children.Add(this);
			if (worldPositionStays) position = world;
		}

		internal override Object Clone()
		{
			var copy = (Transform)base.Clone();
			copy.children = new List<Transform>();
			copy.up = null;
			return copy;
		}
	}

	public class RectTransform : Transform { }

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled { get { return on; } set { if (on != value) { on = value; Switched(); } } }
		internal virtual void Switched() { }
	}

	/// <summary>The engine finds a script's messages (Awake, Start, Update, OnMouseDown...) by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Run(this, routine); }

		public void StopAllCoroutines() { foreach (var routine in Engine.routines) if (routine.owner == this) routine.done = true; }

		internal override void Switched()
		{
			if (awake && gameObject.activeInHierarchy) Engine.Send(this, enabled ? "OnEnable" : "OnDisable");
		}

		internal override Object Clone()
		{
			var copy = (MonoBehaviour)base.Clone();
			copy.awake = copy.started = false;
			return copy;
		}
	}
}
