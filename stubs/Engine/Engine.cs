// Stand-in for the game engine (UnityEngine): the engine's own loop, outside its API. The host and
// the tests drive it: Step runs one frame, LevelLoaded sends OnLevelWasLoaded, Reset empties the
// scene. Messages are found by name through reflection, private ones too, as the engine does.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<System.Action> nextFrame = new List<System.Action>();
		static readonly List<Coroutine> routines = new List<Coroutine>();

		/// <summary>Runs one frame: answers due from the plug-ins, pending Starts, then the coroutines.</summary>
		public static void Step(float seconds)
		{
			// Coroutines started during this frame resume on the next one.
			Coroutine[] running = routines.ToArray();
			System.Action[] due = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (System.Action answer in due) answer();

			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.started && b.enabled && go.activeInHierarchy)
					{
						b.started = true;
						Message(b, "Start", null);
					}
				}

			Time.deltaTime = seconds * Time.timeScale;
			foreach (Coroutine routine in running)
				if (!routine.done && routine.owner.gameObject.activeInHierarchy)
				{
					routine.wait -= Time.deltaTime;
					if (routine.wait <= 0.0001f) Advance(routine);
				}
			routines.RemoveAll(r => r.done);
		}

		/// <summary>Sends OnLevelWasLoaded to every object that has it.</summary>
		public static void LevelLoaded(int level)
		{
			foreach (GameObject go in objects.ToArray()) go.Broadcast("OnLevelWasLoaded", level);
		}

		/// <summary>Empties the scene, the timers and what the stand-ins hold, so a run starts clean.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			nextFrame.Clear();
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Localization.Clear();
			GoogleIAB.Clear();
			ChartboostAndroid.Clear();
			AdMobAndroid.Clear();
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			routines.Add(coroutine);
			Advance(coroutine);
			return coroutine;
		}

		static void Advance(Coroutine routine)
		{
			if (!routine.routine.MoveNext()) { routine.done = true; return; }
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.wait = wait == null ? 0f : wait.seconds;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine routine in routines)
				if (routine.owner == owner && (methodName == null || routine.methodName == methodName))
					routine.done = true;
		}

		/// <summary>Calls the named method on a behaviour, if it has one; one that returns IEnumerator
		/// runs as a coroutine.</summary>
		internal static bool Message(Component target, string methodName, object value)
		{
			MethodInfo method = Find(target, methodName);
			if (method == null) return false;
			object result = Invoke(target, method, value);
			if (result is IEnumerator) Start((MonoBehaviour)target, (IEnumerator)result, null);
			return true;
		}

		internal static object Call(Component target, string methodName, object value)
		{
			return Invoke(target, Find(target, methodName), value);
		}

		static MethodInfo Find(Component target, string methodName)
		{
			for (System.Type type = target.GetType(); type != null; type = type.BaseType)
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (method.Name == methodName && method.GetParameters().Length <= 1) return method;
			return null;
		}

		static object Invoke(Component target, MethodInfo method, object value)
		{
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = new object[parameters.Length];
			if (parameters.Length == 1)
			{
				System.Type type = parameters[0].ParameterType;
				args[0] = value == null || type.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			}
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
