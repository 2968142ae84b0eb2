// Stand-in for the Unity engine, which can't run here: only the members the scripts call, and the host's frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public enum WrapMode { Default }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class GameObject
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject()
		{
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Adds the component and calls its Awake at once, as the engine does.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Host.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}
	}

	/// <summary>
	/// A perspective camera at its transform's position looking along +z, 60 degrees of vertical
	/// field of view on a 1280x720 screen.
	/// </summary>
	public class Camera : Behaviour
	{
		const float Width = 1280, Height = 720;
		static readonly float HalfHeightPerDepth = (float)Math.Tan(Math.PI / 6);

		/// <summary>
		/// The scene's first camera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.scene)
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null) return camera;
				}
				return null;
			}
		}

		/// <summary>
		/// x and y in pixels, z the depth in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unitsPerPixel = 2 * p.z * HalfHeightPerDepth / Height;
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (p.x - Width / 2) * unitsPerPixel, eye.y + (p.y - Height / 2) * unitsPerPixel, eye.z + p.z);
		}
	}

	/// <summary>
	/// The host's frame loop, shared by the example and the tests.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// Plays one frame of the given length with the given touches: Start once before a
		/// behaviour's first Update, then Update, for each enabled behaviour.
		/// </summary>
		public static void PlayFrame(float deltaTime, params Touch[] touches)
		{
			Input.touches = touches;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (GameObject go in GameObject.scene.ToArray())
				foreach (Component component in go.components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour == null || !behaviour.enabled) continue;
					if (!behaviour.started)
					{
						behaviour.started = true;
						Send(behaviour, "Start");
					}
					Send(behaviour, "Update");
				}
		}

		/// <summary>
		/// Clears the scene and the clock.
		/// </summary>
		public static void Clear()
		{
			GameObject.scene.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			Input.touches = new Touch[0];
		}

		/// <summary>
		/// Calls the message by name, private ones too, in base classes as well.
		/// </summary>
		internal static void Send(object target, string message)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
