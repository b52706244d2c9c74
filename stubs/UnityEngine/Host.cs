// Stand-in only, not part of Unity's API: the host's side of the engine stand-in. The engine gives
// the scripts their scenes, frames, pointer and touches; here the example and the tests do, through
// these calls.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The length of a frame, in seconds.</summary>
		public const float step = 0.02f;
		internal static string clicked;

		/// <summary>Registers a scene, in build order, with the code that builds it.</summary>
		public static void AddScene(string name, Action build) { Engine.scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static void Frame() { Engine.Frame(step); }

		public static void Run(float seconds) { for (float t = 0; t < seconds - step / 2; t += step) Frame(); }

		/// <summary>Puts the pointer on the object and presses it.</summary>
		public static void Press(GameObject go)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
			Input.held = true;
			Mouse(go, "OnMouseDown");
		}

		/// <summary>Drags the pressed object's pointer to a point of the world.</summary>
		public static void Drag(GameObject go, Vector3 world)
		{
			Input.mousePosition = Camera.main.WorldToScreenPoint(world);
			Mouse(go, "OnMouseDrag");
		}

		/// <summary>Releases the pointer: GetMouseButtonUp(0) holds for this one frame.</summary>
		public static void Release(GameObject go)
		{
			Input.held = false;
			Input.up = true;
			Mouse(go, "OnMouseUp");
			Input.up = false;
		}

		public static void Touch(GameObject a, GameObject b) { Trigger(a, b, "OnTriggerEnter"); }
		public static void Stay(GameObject a, GameObject b) { Trigger(a, b, "OnTriggerStay"); }
		public static void Part(GameObject a, GameObject b) { Trigger(a, b, "OnTriggerExit"); }

		/// <summary>Clicks the GUILayout button of this text in the next OnGUI pass.</summary>
		public static void Click(string text)
		{
			clicked = text;
			Frame();
		}

		/// <summary>Clears the engine: objects, scenes, timers, coroutines, time, input and selection.</summary>
		public static void Reset()
		{
			foreach (var go in Engine.objects.ToArray()) Object.Destroy(go);
			Engine.scenes.Clear();
			Engine.timers.Clear();
			Engine.routines.Clear();
			Engine.nextScene = -1;
			Application.loadedLevel = -1;
			Application.loadedLevelName = "";
			Time.time = Time.deltaTime = 0;
			Input.held = Input.up = false;
			Input.mousePosition = Vector3.zero;
			Screen.width = 720;
			Screen.height = 1280;
			EventSystem.current.SetSelectedGameObject(null);
		}

		static void Mouse(GameObject go, string message)
		{
			var collider = go.GetComponent<Collider>();
			if (go.activeInHierarchy && collider && collider.enabled) Send(go, message, null);
			Frame();
		}

		/// <summary>Both objects get the message with the other's collider, while both are active
		/// with their colliders enabled.</summary>
		static void Trigger(GameObject a, GameObject b, string message)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (a.activeInHierarchy && b.activeInHierarchy && ca && cb && ca.enabled && cb.enabled)
			{
				Send(a, message, cb);
				Send(b, message, ca);
			}
			Frame();
		}

		static void Send(GameObject go, string message, Collider other)
		{
			foreach (var script in go.GetComponents<MonoBehaviour>()) Engine.Send(script, message, other);
		}
	}
}
