// A plain stand-in for the Unity engine, not the engine: only the members that src/ and example/ call.
// Engine.RunFrame is the engine's part of one frame; the host program calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		internal static readonly HashSet<Object> kept = new HashSet<Object>();

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		/// <summary>
		/// Marks the object destroyed at once, so it tests false straight away; Unity waits until
		/// after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			kept.Add(target);
		}
	}

	public class GameObject : Object
	{
		public string tag;

		internal static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		internal bool Running => activeSelf && !destroyed;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		/// <summary>
		/// Turning an object off calls no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
			{
				components.ForEach(c => c.Call("OnEnable"));
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
			{
				if (!components.Any(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Awake runs even on an inactive object; Unity waits until the object is made active.
			component.Call("Awake");
			if (activeSelf)
			{
				component.Call("OnEnable");
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (components.Count(c => c.Call(methodName, value)) == 0)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal bool started;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal const BindingFlags AnyMethod = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		internal bool Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, AnyMethod);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			return method != null;
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName)
		{
			Engine.Resume(this, (IEnumerator)GetType().GetMethod(methodName, AnyMethod).Invoke(this, null));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public static class Engine
	{
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		public static void RunFrame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Component> components = GameObject.all.SelectMany(g => g.components).ToList();
			foreach (Component component in components.Where(c => !c.started && c.gameObject.Running))
			{
				component.started = true;
				component.Call("Start");
			}
			foreach (Component component in components.Where(c => c.started && c.gameObject.Running))
			{
				component.Call("Update");
			}
			waiting.RemoveAll(w => !w.owner.gameObject.Running);
			foreach (var due in waiting.Where(w => w.resumeAt <= Time.time).ToList())
			{
				waiting.Remove(due);
				Resume(due.owner, due.routine);
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float time;

		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Log(message);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			return values.TryGetValue(key, out object value) ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.all.Where(g => !Object.kept.Contains(g)).ToList().ForEach(Object.Destroy);
			GameObject.all.RemoveAll(g => g.destroyed);
		}
	}

	public enum RigidbodyConstraints
	{
		None,
		FreezeAll
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;

		public float maxAngularVelocity = 7f;

		public float spin { get; private set; }

		public void AddRelativeTorque(float x, float y, float z)
		{
			// Only x counts, y and z are ignored, and spin changes at once; in Unity the torque
			// acts through the physics step.
			spin = Math.Min(maxAngularVelocity, spin + x * Time.deltaTime);
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 5f;

		private readonly float startTime = Time.time;

		public bool IsAlive(bool withChildren)
		{
			// withChildren is ignored and only time since creation counts; Unity also looks at
			// live particles.
			return Time.time < startTime + duration;
		}
	}

	public class Collider : Component
	{
	}

	public struct ContactPoint
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public ContactPoint[] contacts;
	}
}
