// Stand-in for the Unity engine's player loop: scenes registered by name with the code that builds
// them, loading one, and stepping one frame with that frame's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		/// <summary>The running scene's objects, in the order they were made.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		/// <summary>The GUI buttons drawn in the last frame.</summary>
		public static readonly List<(Rect position, string text)> buttons = new List<(Rect, string)>();
		internal static string next;
		public static bool quit;

		public static void Register(string name, Action build) => scenes[name] = build;

		/// <summary>Replaces the running scene with a new build of the named one.</summary>
		public static void Load(string name)
		{
			scene.Clear();
			started.Clear();
			touching.Clear();
			next = null;
			scenes[name]();
			Console.WriteLine("scene: " + name);
		}

		/// <summary>Takes an object that the scene's code built out of the scene, to serve as a prefab.</summary>
		public static void Prefab(GameObject original) => scene.Remove(original);

		internal static IEnumerable<BoxCollider> Boxes() => scene.Select(o => o.GetComponent<BoxCollider>()).Where(b => b != null);

		/// <summary>
		/// One frame: Start for scripts that have not run yet, every Update, OnCollisionEnter for boxes
		/// that began to overlap, every OnGUI; then destroys, scene loads and quitting take effect.
		/// </summary>
		public static void Step(bool down = false, bool up = false, Vector3 mouse = default, bool escape = false)
		{
			Input.down = down;
			Input.up = up;
			Input.escape = escape;
			if (down || up) Input.mousePosition = mouse;
			buttons.Clear();
			var scripts = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts.Where(started.Add)) Call(script, "Start");
			foreach (var script in scripts) Call(script, "Update");
			var boxes = Boxes().ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					if (!boxes[i].Overlaps(boxes[j])) continue;
					now.Add((boxes[i], boxes[j]));
					if (touching.Contains((boxes[i], boxes[j]))) continue;
					Collide(boxes[i].gameObject, boxes[j]);
					Collide(boxes[j].gameObject, boxes[i]);
				}
			touching = now;
			foreach (var script in scripts) Call(script, "OnGUI");
			scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (next != null) Load(next);
		}

		static void Collide(GameObject target, Collider other)
		{
			foreach (var script in target.components.OfType<MonoBehaviour>()) Call(script, "OnCollisionEnter", new Collision { collider = other });
		}

		static void Call(MonoBehaviour script, string method, params object[] arguments)
		{
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
		}
	}
}
