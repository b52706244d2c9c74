// Stand-in for the Unity engine, not Unity's code: the built-in components and assets the game's
// scripts use. Nothing is drawn or heard; each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear }
	public enum TextureWrapMode { Repeat, Clamp }

	/// <summary>A texture with real pixels; a pixel outside it wraps or clamps by wrapMode.</summary>
	public class Texture2D : Object
	{
		readonly Color[] pixels;
		public int width { get; }
		public int height { get; }
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			bool clamp = wrapMode == TextureWrapMode.Clamp;
			x = clamp ? Math.Clamp(x, 0, width - 1) : (x % width + width) % width;
			y = clamp ? Math.Clamp(y, 0, height - 1) : (y % height + height) % height;
			pixels[y * width + x] = color;
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { colors.CopyTo(pixels, 0); }
		public void Apply() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>In pixels from the rect's corner; Create takes it as a fraction of the rect.</summary>
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get { return 100; } }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) }; }
	}

	public class Renderer : Behaviour { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Collider : Behaviour { }

	public struct RaycastHit2D { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var value) && value; }
	}

	/// <summary>Orthographic: the screen's height spans twice orthographicSize world units around it.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The first enabled camera of an active object.</summary>
		public static Camera main
		{
			get
			{
				foreach (var go in Engine.objects)
				{
					var camera = go.GetComponent<Camera>();
					if (camera && camera.enabled && go.activeInHierarchy) return camera;
				}
				return null;
			}
		}

		float unit { get { return orthographicSize * 2 / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var at = transform.position;
			return new Vector3(at.x + (position.x - Screen.width / 2f) * unit, at.y + (position.y - Screen.height / 2f) * unit, at.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var at = transform.position;
			return new Vector3((position.x - at.x) / unit + Screen.width / 2f, (position.y - at.y) / unit + Screen.height / 2f, position.z - at.z);
		}
	}

	public class AudioClip : Object
	{
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) { return new AudioClip { name = name }; }
	}

	/// <summary>Plays nothing: it keeps its clip and whether it is playing or paused.</summary>
	public class AudioSource : Behaviour
	{
		bool paused;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; paused = false; }
		public void Pause() { paused = isPlaying; isPlaying = false; }
		public void UnPause() { isPlaying |= paused; paused = false; }
	}
}
