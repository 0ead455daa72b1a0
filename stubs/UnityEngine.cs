// Stand-in for the Unity engine, not Unity itself: the members that src/ calls, and Engine, which runs
// the frames. Colliders are boxes along the axes; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.MathF;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		internal static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		float x, y, z, w;

		// Turns about y, then about x, so that local z points along forward.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = Atan2(forward.x, forward.z) / 2, pitch = -Atan2(forward.y, Sqrt(forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion { x = Cos(yaw) * Sin(pitch), y = Sin(yaw) * Cos(pitch), z = -Sin(yaw) * Sin(pitch), w = Cos(yaw) * Cos(pitch) };
		}

		// The default, all zero, turns nothing.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public class Object
	{
		/// <summary>
		/// This is only a null test here. Unity's operator also gives false for an object that has
		/// been destroyed, and this stub never marks objects as destroyed.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject { tag = ((GameObject)original).tag };
			foreach (var component in ((GameObject)original).components.Skip(1))
				copy.components.Add((Component)component.MemberwiseClone());
			copy.components.ForEach(component => component.gameObject = copy);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// This removes the object from the scene at once, while Unity waits until the end of the
		/// frame. A component passed here removes nothing, where Unity would remove that component.
		/// </summary>
		public static void Destroy(Object obj) => Engine.Scene.Remove(obj as GameObject);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new();

		public GameObject()
		{
			AddComponent<Transform>();
			Engine.Scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool CompareTag(string tag) => this.tag == tag;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { internal bool started; }
	public class Animator : Behaviour { }
	public class Canvas : Behaviour { }
	public class MeshRenderer : Behaviour { }
	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new(1, 1, 1);

		internal bool Overlaps(Vector3 center, Vector3 extent)
		{
			Vector3 d = transform.position - center, s = size + extent;
			return Abs(d.x) * 2 <= s.x && Abs(d.y) * 2 <= s.y && Abs(d.z) * 2 <= s.z;
		}
	}

	public struct RaycastHit { public Collider collider; }

	public static class Physics
	{
		// Steps along the ray to the first box that it meets; a box that holds the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			for (float t = 0; t <= maxDistance && !hitInfo.collider; t += 0.01f)
				hitInfo.collider = Engine.Colliders().FirstOrDefault(box => box.Overlaps(origin + direction * t, default) && !box.Overlaps(origin, default));
			return hitInfo.collider;
		}
	}

	public static class Time { public static float deltaTime, timeScale = 1; }

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class Application { public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url); }

	// Not Unity's: the scene, and the frames that the engine runs over it.
	public static class Engine
	{
		public static readonly List<GameObject> Scene = new();
		static List<(BoxCollider, BoxCollider)> touching = new();

		internal static IEnumerable<BoxCollider> Colliders() => Scene.SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled);
		static List<MonoBehaviour> Behaviours(params GameObject[] objects) => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Send(MonoBehaviour behaviour, string message, params object[] args) =>
			behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);

		public static void Frame()
		{
			foreach (var behaviour in Behaviours(Scene.ToArray()).Where(b => b.enabled && !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			// Each frame is a fixed 0.02 seconds scaled by timeScale, where Unity measures the
			// real time between frames.
			Time.deltaTime = 0.02f * Time.timeScale;
			if (Time.timeScale > 0)
			{
				var now = Colliders().SelectMany(a => Colliders().Where(b => b != a && a.Overlaps(b.transform.position, b.size)).Select(b => (a, b))).ToList();
				// Here any two enabled boxes that newly overlap raise OnTriggerEnter. Unity needs
				// one of them marked as a trigger and a rigidbody involved.
				foreach (var (a, b) in now.Except(touching))
					foreach (var behaviour in Behaviours(a.gameObject))
						Send(behaviour, "OnTriggerEnter", b);
				touching = now;
			}
			foreach (var behaviour in Behaviours(Scene.ToArray()).Where(b => b.enabled && b.started))
				Send(behaviour, "Update");
		}
	}
}
