// A plain stand-in for Unity and Cover Shooter's Hit: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		float destroyAt = float.MaxValue;
		/// <summary>
		/// Only this object reads as null, and at once when t is 0; Unity destroys at the end of
		/// the frame and also takes a GameObject's components.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) { obj.destroyAt = Time.time + t; }
		static bool IsNull(Object obj) => (object)obj == null || Time.time >= obj.destroyAt;
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : (object)a == b;
		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		internal List<Component> components = new();
		public Transform transform = new();
		public bool activeSelf = true;
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T && c != null);
		/// <summary>
		/// Public methods are not found, so a public Update never runs here, unlike Unity.
		/// </summary>
		internal void Send(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component
	{
		List<IEnumerator> routines = new();
		bool started;
		public static void print(object message) { Console.WriteLine(message); }
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
		public void StopAllCoroutines() { routines.Clear(); }

		public void Frame()
		{
			if (!started) Send("Start");
			started = true;
			Send("Update");
			// Yielding null throws here on the cast, though Unity accepts it.
			routines.RemoveAll(routine => ((WaitForSeconds)routine.Current).until <= Time.time && !routine.MoveNext());
		}
	}

	public class WaitForSeconds
	{
		internal float until = Time.time;
		public WaitForSeconds(float seconds) { until += seconds; }
	}

	public static class Time { public static float time; }
	public static class Mathf { public static float Sqrt(float f) => (float)Math.Sqrt(f); }

	public struct Vector3
	{
		public float x, y, z;
		public float sqrMagnitude => x * x + y * y + z * z;
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3 { x = a.x - b.x, y = a.y - b.y, z = a.z - b.z };
	}

	public class Transform { public Vector3 position; }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class AudioClip : Object { }
	public class Collider : Component { }

	public class AudioSource : Component
	{
		public bool mute;
		public List<AudioClip> played = new();
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Animator : Component
	{
		public void SetTrigger(string name) { }
		public void SetBool(string name, bool value) { }
	}
}

namespace UnityEngine.AI
{
	public class NavMeshAgent : Component
	{
		public bool isStopped;
		public Vector3 destination;
		public void SetDestination(Vector3 target) { destination = target; }
	}
}

namespace CoverShooter
{
	public struct Hit { public float Damage; }
}
