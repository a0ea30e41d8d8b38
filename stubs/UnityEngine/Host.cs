// Stand-in for the Unity engine (not Unity's code): the host's side, which is not Unity API.
// It keeps the scene's objects, runs frames (Start, physics, Update, coroutines, then the end of
// frame's destroys and level load), and lets a host register scenes, load one, feed input and
// reset everything for a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

namespace UnityEngine
{
	public static class Host
	{
		public const float Step = 0.02f;
		// Waits end within this much of their time, so that 50 steps make a second.
		const double Tolerance = 1e-5;

		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal string name;
			internal double resumeAt;
			internal int steppedFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;
		internal static double time;
		static int frame;

		// Scenes are numbered in the order they are added, as in Unity's build settings.
		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders[name] = build;
		}

		public static void Load(string name)
		{
			Application.LoadLevel(name);
			EndOfFrame();
		}

		// Runs frames of Step seconds each for that span; game time advances by Step x timeScale.
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
				Frame();
		}

		public static void Hold(params string[] keys) { Input.held = new HashSet<string>(keys); }
		public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }

		public static void Reset()
		{
			foreach (GameObject gameObject in objects)
			{
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components)
					component.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			sceneNames.Clear();
			builders.Clear();
			destroys.Clear();
			pendingLevel = null;
			time = 0;
			frame = 0;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Input.held.Clear();
			Input.heldLastFrame.Clear();
			Input.axes.Clear();
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.loadedLevelName = string.Empty;
			PlayerPrefs.values.Clear();
			Random.source = new System.Random(0);
			PhysicsWorld.Reset();
		}

		static void Frame()
		{
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour)
						behaviours.Add((MonoBehaviour)component);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Runs(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start", null);
				}
			}
			PhysicsWorld.Step(Time.deltaTime);
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Runs(behaviour) && behaviour.started)
					Send(behaviour, "Update", null);
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.steppedFrame < frame && time >= routine.resumeAt - Tolerance && routines.Contains(routine))
					Advance(routine);
			}
			EndOfFrame();
			Input.heldLastFrame = new HashSet<string>(Input.held);
		}

		static bool Runs(MonoBehaviour behaviour) { return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy; }

		static void EndOfFrame()
		{
			List<KeyValuePair<Object, double>> due = destroys.FindAll(pair => pair.Value <= time + Tolerance);
			destroys.RemoveAll(pair => pair.Value <= time + Tolerance);
			foreach (KeyValuePair<Object, double> pair in due)
				DestroyNow(pair.Key);
			if (pendingLevel == null)
				return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject gameObject in objects.ToArray())
				DestroyNow(gameObject);
			destroys.Clear();
			Application.loadedLevelName = level;
			builders[level]();
		}

		internal static void ScheduleDestroy(Object target, float delay)
		{
			destroys.Add(new KeyValuePair<Object, double>(target, delay > 0 ? time + delay : double.MinValue));
		}

		static void DestroyNow(Object target)
		{
			if (target.destroyed)
				return;
			GameObject gameObject = target as GameObject;
			if (gameObject == null)
			{
				Component component = (Component)target;
				component.gameObject.components.Remove(component);
				Finish(component);
				return;
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component component in gameObject.components)
				Finish(component);
			gameObject.destroyed = true;
			gameObject.transform.Attach(null);
			objects.Remove(gameObject);
		}

		static void Finish(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				Send(behaviour, "OnDestroy", null);
				routines.RemoveAll(routine => routine.owner == behaviour);
			}
			component.destroyed = true;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
		{
			Routine routine = new Routine { owner = owner, body = body, name = name };
			routines.Add(routine);
			Advance(routine);
		}

		// Runs a coroutine to its next yield; it waits for WaitForSeconds in game time, or for the
		// next frame.
		static void Advance(Routine routine)
		{
			routine.steppedFrame = frame;
			try
			{
				if (routine.body.MoveNext())
				{
					WaitForSeconds wait = routine.body.Current as WaitForSeconds;
					routine.resumeAt = wait != null ? time + wait.seconds : time;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
			routines.Remove(routine);
		}

		internal static MethodInfo FindMessage(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (messages.TryGetValue(key, out method))
				return method;
			for (Type declaring = type; method == null && declaring != typeof(MonoBehaviour); declaring = declaring.BaseType)
			{
				foreach (MethodInfo candidate in declaring.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (candidate.Name == name && candidate.GetParameters().Length <= 1)
						method = candidate;
				}
			}
			return messages[key] = method;
		}

		// Calls the named method if the behaviour has one; an exception is logged and the frame
		// goes on, as in Unity.
		internal static void Send(MonoBehaviour behaviour, string name, object value)
		{
			MethodInfo method = FindMessage(behaviour.GetType(), name);
			if (method == null)
				return;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}
	}
}
