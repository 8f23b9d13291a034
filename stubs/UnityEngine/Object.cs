// Stand-in for the Unity engine's scripting API (UnityEngine), not the engine: Object, Component,
// Transform, MonoBehaviour and GameObject, with only the members that the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal Transform parent;

		public void SetParent(Transform parent)
		{
			this.parent = parent;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			World.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool destroyed;
		bool active = true;

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			World.objects.Add(this);
		}

		// An object counts as active only while it and every object above it are active.
		internal bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Kept across scene loads when it, or an object above it, was given to DontDestroyOnLoad.
		internal bool isKept
		{
			get { return kept || (transform.parent != null && transform.parent.gameObject.isKept); }
		}

		public static GameObject Find(string name)
		{
			return World.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if(component is MonoBehaviour behaviour)	World.Call(behaviour, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
			{
				if(component is T found)	return found;
			}
			return null;
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		// Calls the method of that name on each of the object's behaviours, handing on the value
		// where the method takes one.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach(Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(component is MonoBehaviour && method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
					received = true;
				}
			}
			if(!received)	MonoBehaviour.print("SendMessage " + methodName + " has no receiver!");
		}
	}
}
