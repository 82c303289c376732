// The engine's part of the Unity stand-in: the scene's objects, the messages Unity sends a script
// (Awake, OnEnable, Start, Update, OnDisable), coroutines on scaled time, and filling a component's
// scene references with fresh objects as a scene file would. The example and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Engine
{
	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public float wait;
		public int frame;
		public string name;
	}

	internal static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<Routine> routines = new List<Routine>();
	static int frame;

	/// <summary>
	/// Adds T to the object (a new one named after T if none), gives each of its public GameObject
	/// fields a fresh hidden object and each component field a fresh object carrying one, then
	/// wakes it as a loaded scene would.
	/// </summary>
	public static T Build<T>(GameObject gameObject = null) where T : Component
	{
		gameObject = gameObject ?? new GameObject(typeof(T).Name);
		var component = (T)gameObject.Attach(typeof(T));
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (field.GetValue(component) != null)
				continue;
			if (field.FieldType == typeof(GameObject)) {
				var hidden = new GameObject(field.Name);
				hidden.SetActive(false);
				field.SetValue(component, hidden);
			} else if (field.FieldType.IsSubclassOf(typeof(Component))) {
				field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
			}
		}
		Refresh(gameObject);
		return component;
	}

	/// <summary>Runs frames of the given length until the seconds have passed.</summary>
	public static void Run(float seconds, float frameSeconds = 0.25f)
	{
		for (float passed = 0; passed < seconds; passed += frameSeconds)
			Frame(frameSeconds);
	}

	/// <summary>One frame: Start where due, Update, then coroutines whose wait is over.</summary>
	public static void Frame(float seconds, KeyCode key = KeyCode.None)
	{
		frame++;
		Input.down = key;
		Time.deltaTime = seconds * Time.timeScale;
		foreach (var behaviour in Behaviours())
			if (behaviour.enabledNow && !behaviour.started) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
		foreach (var behaviour in Behaviours())
			if (behaviour.enabledNow && behaviour.started)
				Call(behaviour, "Update");
		foreach (var routine in routines.ToList()) {
			if (routine.frame == frame)
				continue;
			if (!routine.owner.gameObject.activeInHierarchy)
				routines.Remove(routine);
			else if ((routine.wait -= Time.deltaTime) <= 0)
				Step(routine);
		}
		Input.down = KeyCode.None;
	}

	static List<MonoBehaviour> Behaviours()
	{
		return objects.ToList().SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>().ToList();
	}

	internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body, string name = null)
	{
		var routine = new Routine { owner = owner, body = body, frame = frame, name = name };
		routines.Add(routine);
		Step(routine);
	}

	/// <summary>Ends the owner's coroutines that were started by the method's name.</summary>
	internal static void StopCoroutine(MonoBehaviour owner, string name)
	{
		routines.RemoveAll(routine => routine.owner == owner && routine.name == name);
	}

	static void Step(Routine routine)
	{
		if (routine.body.MoveNext())
			routine.wait = routine.body.Current is WaitForSeconds wait ? wait.seconds : 0;
		else
			routines.Remove(routine);
	}

	/// <summary>Sends Awake and OnEnable, or OnDisable, to each script whose object's state in the hierarchy changed.</summary>
	internal static void Refresh(GameObject gameObject)
	{
		bool active = gameObject.activeInHierarchy;
		foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList()) {
			if (active && !behaviour.enabledNow) {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
				behaviour.enabledNow = true;
				Call(behaviour, "OnEnable");
			} else if (!active && behaviour.enabledNow) {
				behaviour.enabledNow = false;
				Call(behaviour, "OnDisable");
			}
		}
		foreach (var child in gameObject.transform.children.ToList())
			Refresh(child.gameObject);
	}

	internal static void EndScene()
	{
		foreach (var gameObject in objects.ToList())
			UnityEngine.Object.Destroy(gameObject);
		routines.Clear();
	}

	/// <summary>
	/// Calls a script's method by name, public or private, with the value when it takes one, and
	/// returns what it returns.
	/// </summary>
	internal static object Call(MonoBehaviour behaviour, string methodName, object value = null)
	{
		var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		return method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
	}
}
