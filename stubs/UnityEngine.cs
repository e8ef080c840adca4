// A plain stand-in for the Unity engine: what the scripts and the example call, and no physics,
// rendering or animation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(), forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1f;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	// the scripts turn only about the vertical axis: this holds that turn alone, in degrees
	public struct Quaternion {

		public float y;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { y = y };
	}

	public class Transform {

		public Vector3 position;
		public Quaternion rotation;

		// moves in the object's own space: turned right, forward is +x
		public void Translate(Vector3 v)
		{
			double turn = rotation.y * Math.PI / 180, cos = Math.Cos(turn), sin = Math.Sin(turn);
			position = position + new Vector3((float)(v.x * cos + v.z * sin), v.y, (float)(v.z * cos - v.x * sin));
		}
		public void Rotate(float x, float y, float z) => rotation.y += y;
	}

	public class GameObject {

		public string name, tag;
		public int layer;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(string name) => this.name = name;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		// calls the method, private ones too, on each component
		public void SendMessage(string method, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(component, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component {

		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Collider : Component { }
	public class Collision { public GameObject gameObject; }

	// adds each push to velocity, so that a run can show it
	public class Rigidbody : Component {

		public bool freezeRotation;
		public Vector3 velocity;

		public void AddForceAtPosition(Vector3 force, Vector3 position) => velocity = velocity + force;
		public void AddExplosionForce(float force, Vector3 position, float radius)
		{
			Vector3 away = transform.position - position;
			if (away.magnitude <= radius)
				velocity = velocity + away.normalized * force;
		}
	}

	public class AnimationState { public float speed; }
	public class Animation : Behaviour {

		Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		public AnimationState this[string clip] => clips.TryGetValue(clip, out var s) ? s : clips[clip] = new AnimationState();
	}

	public static class Time { public static float deltaTime; }

	public enum KeyCode { N = 110 }
	public static class Input {

		// the example presses and lets go of keys
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	// the engine's own layers, then the game's from 8
	public static class LayerMask {

		static string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Building" };
		public static int NameToLayer(string name) => Array.IndexOf(names, name);
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour { public string text; }
}
