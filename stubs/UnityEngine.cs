// Plain stand-in for the Unity engine: only what src/ and example/ call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public struct Vector3 { public float x; }

public class GameObject
{
	internal static List<GameObject> all = new();
	internal List<Component> parts = new();
	public string name;
	public bool activeSelf = true;
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		all.Add(this);
		transform = AddComponent<Transform>();
	}

	public static GameObject Find(string path) => all.Find(g => g.transform.parent == null && "/" + g.name == path);

	public T AddComponent<T>() where T : Component, new()
	{
		T c = new T { gameObject = this };
		parts.Add(c);
		Call(c, "OnEnable");
		return c;
	}

	public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

	public void SetActive(bool value)
	{
		if (value == activeSelf) return;
		activeSelf = value;
		SendMessage(value ? "OnEnable" : "OnDisable");
	}

	public void SendMessage(string methodName, params object[] args)
	{
		foreach (Component c in parts.ToArray()) Call(c, methodName, args);
	}

	internal static object Call(object c, string methodName, params object[] args) =>
		c.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(c, args);

	public static void Tick(float seconds)
	{
		foreach (GameObject g in all.ToArray())
			foreach (MonoBehaviour m in g.parts.OfType<MonoBehaviour>())
				if (g.activeSelf) m.Frame(seconds);
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
	/// <summary>
	/// Inactive children are included here, while Unity's default call skips them.
	/// </summary>
	public T[] GetComponentsInChildren<T>() =>
		GameObject.all.Where(g => g.transform.Under(transform)).SelectMany(g => g.parts.OfType<T>()).ToArray();
}

public class Transform : Component
{
	public Vector3 position;
	public Transform parent;
	internal bool Under(Transform t) => this == t || parent != null && parent.Under(t);
}

public class MonoBehaviour : Component
{
	bool started;
	IEnumerator routine;
	float wait;

	/// <summary>
	/// Only one coroutine per behaviour: a new call replaces the running one, and its first step
	/// waits for the next Tick, whereas Unity runs several at once and starts each straight away.
	/// </summary>
	public void StartCoroutine(string methodName)
	{
		routine = (IEnumerator)GameObject.Call(this, methodName);
		wait = 0;
	}

	internal void Frame(float seconds)
	{
		if (!started) GameObject.Call(this, "Start");
		started = true;
		GameObject.Call(this, "Update");
		if (routine != null && (wait -= seconds) <= 0)
			wait = routine.MoveNext() && routine.Current is WaitForSeconds w ? w.seconds : 0;
	}
}

public class WaitForSeconds(float seconds)
{
	internal float seconds = seconds;
}

public class Collider2D : Component { }

public class AudioSource : Component
{
	public bool isPlaying;
	public void Play() => isPlaying = true;
}

public class Animator : Component
{
	public string trigger;
	public void SetTrigger(string name) => trigger = name;
}

public class ParticleSystem : Component
{
	public bool isPlaying = true, enableEmission = true;
	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
}
