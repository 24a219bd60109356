// Stand-in for the Unity engine (UnityEngine): a plain host that lets the scripts in src/ run, with
// only the members that they call and that the start needs to build a scene and aim a tap. It draws nothing;
// Engine.cs runs the loop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies a GameObject and each of its components, field values kept, places the copy and
		/// adds it to the running scene. No rotation is kept: boxes stay axis-aligned.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject) original;
			var copy = new GameObject(source.name + "(Clone)");
			foreach (var component in source.components.Skip(1))
			{
				var clone = component.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			return copy;
		}

		/// <summary>Takes the object out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject) obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new object with a Transform at the origin, in the running scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => (Transform) components[0];
		public Renderer renderer => GetComponent<Renderer>();

		public T AddComponent<T>() where T : Component => (T) AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T) GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal Component Copy() => (Component) MemberwiseClone();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	/// <summary>The stand-in has no speaker: each call is reported as a line.</summary>
	public class AudioSource : Component
	{
		public void Play() => Console.WriteLine("sound: " + name + " plays");
		public void Stop() => Console.WriteLine("sound: " + name + " stops");
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static Quaternion Euler(Vector3 euler) => new Quaternion();
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.scene.Find(o => o.GetComponent<Camera>() != null)?.GetComponent<Camera>();

		/// <summary>Maps a screen point, in pixels from the bottom left, to a ray along +z.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			var at = transform.position;
			at.x += (point.x / Screen.width * 2 - 1) * orthographicSize * Screen.width / Screen.height;
			at.y += (point.y / Screen.height * 2 - 1) * orthographicSize;
			return new Ray { origin = at };
		}

		/// <summary>The inverse of ScreenPointToRay: where on the screen a world point is shown.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var at = transform.position;
			return new Vector3(((position.x - at.x) / (orthographicSize * Screen.width / Screen.height) + 1) / 2 * Screen.width,
				((position.y - at.y) / orthographicSize + 1) / 2 * Screen.height, 0);
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>An axis-aligned box of this size centred on its object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Holds(float x, float y, float halfWidth = 0, float halfHeight = 0) =>
			Math.Abs(x - transform.position.x) < size.x / 2 + halfWidth && Math.Abs(y - transform.position.y) < size.y / 2 + halfHeight;

		internal bool Overlaps(BoxCollider other) =>
			Holds(other.transform.position.x, other.transform.position.y, other.size.x / 2, other.size.y / 2)
			&& Math.Abs(other.transform.position.z - transform.position.z) < (size.z + other.size.z) / 2;
	}

	public class Collision
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest box that a ray along +z enters, whether its renderer is on or off.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var box in Engine.Boxes())
			{
				float enter = box.transform.position.z - box.size.z / 2;
				if (box.transform.position.z + box.size.z / 2 > ray.origin.z && enter < nearest && box.Holds(ray.origin.x, ray.origin.y))
				{
					nearest = enter;
					hit.transform = box.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	/// <summary>The input of this frame, as the host sets it.</summary>
	public static class Input
	{
		internal static bool down, up, escape;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKey(KeyCode key) => key == KeyCode.Escape && escape;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => timeScale / 60f;
	}

	/// <summary>Set by the host; 1920x1080 unless it says otherwise.</summary>
	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	/// <summary>Kept in memory for the run; a missing key reads 0 or "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string text ? text : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Application
	{
		/// <summary>Replaces the running scene with a new build of the named one at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.next = name;

		/// <summary>The host ends after the frame.</summary>
		public static void Quit() => Engine.quit = true;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class GUI
	{
		/// <summary>Drawn for this frame; true in the frame in which the mouse is released inside it.</summary>
		public static bool Button(Rect position, string text)
		{
			Engine.buttons.Add((position, text));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.up && x >= position.x && x <= position.x + position.width && y >= position.y && y <= position.y + position.height;
		}
	}

	public enum TouchScreenKeyboardType
	{
		URL
	}

	/// <summary>The on-screen keyboard; the host's typing fills it.</summary>
	public class TouchScreenKeyboard
	{
		public static TouchScreenKeyboard open;
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type) => open = new TouchScreenKeyboard { text = text };
	}
}
