// Stand-in for the Unity engine's player loop, not part of its scripting API: the one static world of
// objects, the scenes that the start registers, and the frame that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class World
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int frame;
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;
		internal static KeyCode? keyDown;
		static double time;
		static int frame;

		public static bool quit { get; internal set; }

		public static void Register(string scene, Action build)
		{
			scenes[scene] = build;
		}

		// Empties the world, kept objects too, as a new start of the program would.
		public static void Reset()
		{
			foreach(GameObject gameObject in objects)	gameObject.destroyed = true;
			objects.Clear();
			routines.Clear();
			pendingLevel = null;
			keyDown = null;
			quit = false;
			Application.loadedLevelName = null;
		}

		// The key counts as pressed down during the next frame only.
		public static void PressKey(KeyCode key)
		{
			keyDown = key;
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			foreach(MonoBehaviour behaviour in ActiveBehaviours())
			{
				if(!behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in ActiveBehaviours())
			{
				if(behaviour.started && behaviour.gameObject.activeInHierarchy)	Call(behaviour, "Update");
			}
			foreach(Routine routine in routines.ToArray())
			{
				if(routine.owner.gameObject.destroyed)							routines.Remove(routine);
				else if(routine.frame < frame && time >= routine.resumeAt)		Step(routine);
			}
			keyDown = null;
			if(pendingLevel != null)	LoadPendingLevel();
		}

		static List<MonoBehaviour> ActiveBehaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach(GameObject gameObject in objects.ToArray())
			{
				if(!gameObject.activeInHierarchy)	continue;
				foreach(Component component in gameObject.components)
				{
					if(component is MonoBehaviour behaviour)	behaviours.Add(behaviour);
				}
			}
			return behaviours;
		}

		// Awake, Start and Update are found by name, at any visibility.
		internal static void Call(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(method != null)	method.Invoke(behaviour, null);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		// Runs the coroutine to its next yield: WaitForSeconds waits game time, any other yield one frame.
		static void Step(Routine routine)
		{
			if(!routine.steps.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
		}

		static void LoadPendingLevel()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach(GameObject gameObject in objects)
			{
				if(!gameObject.isKept)	gameObject.destroyed = true;
			}
			objects.RemoveAll(o => o.destroyed);
			Application.loadedLevelName = level;
			scenes[level]();
		}
	}
}
