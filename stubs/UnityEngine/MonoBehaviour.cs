// Stand-in for the Unity engine (UnityEngine): scripts, coroutines and game time.
// The life cycle runs as the engine runs it: Awake the first time the object is active in the hierarchy,
// OnEnable each time it becomes active, Start once before the first Update, Update each frame while active,
// OnDestroy when the scene is replaced.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool onNow;
		internal readonly List<Coroutine> routines = new List<Coroutine>();

		internal void activate()
		{
			if (onNow || EngineLoop.loading) return;
			onNow = true;
			if (!awoken)
			{
				awoken = true;
				EngineLoop.call(this, "Awake");
			}
			if (onNow) EngineLoop.call(this, "OnEnable");
		}

		// 非表示になるとコルーチンは止まる
		internal void deactivate()
		{
			onNow = false;
			routines.Clear();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!onNow)
			{
				EngineLoop.report("error: Coroutine couldn't be started because " + gameObject.name + " is inactive");
				return null;
			}
			Coroutine coroutine = new Coroutine(routine);
			routines.Add(coroutine);
			EngineLoop.step(this, coroutine);
			return coroutine;
		}

		public void Invoke(string methodName, float time)
		{
			EngineLoop.invokes.Add(new Invocation { target = this, methodName = methodName, at = EngineLoop.now + time });
		}
	}

	public class Coroutine
	{
		internal readonly IEnumerator routine;
		internal double resumeAt;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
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

	internal class Invocation
	{
		public MonoBehaviour target;
		public string methodName;
		public double at;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	// エンジンのフレーム処理（ホストが呼ぶ）
	public static class EngineLoop
	{
		public const float frameTime = 1f / 32f;
		public static Action<string> report = Console.WriteLine;
		public static Action<string> sceneBuilder;
		public static bool loading;
		public static readonly List<GameObject> roots = new List<GameObject>();

		internal static double now;
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();

		// 1フレーム進める。シーンを読み込んだら true
		public static bool runFrame()
		{
			now += frameTime;
			// Every frame advances game time by exactly 1/32 s, and Time.deltaTime is that same
			// fixed value; Unity instead uses the measured length of the previous frame.
			Time.deltaTime = frameTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.onNow && !behaviour.started)
				{
					behaviour.started = true;
					call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.onNow && behaviour.started) call(behaviour, "Update");
			}
			foreach (Invocation invocation in invokes.ToArray())
			{
				if (invocation.at > now) continue;
				invokes.Remove(invocation);
				call(invocation.target, invocation.methodName);
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				foreach (Coroutine coroutine in behaviour.routines.ToArray())
				{
					if (behaviour.routines.Contains(coroutine) && coroutine.resumeAt <= now) step(behaviour, coroutine);
				}
			}
			if (SceneManager.pending == null) return false;
			loadScene(SceneManager.pending);
			return true;
		}

		// シーンを入れ替える：前のシーンを捨てて（OnDestroy）、ホストが組み立てる
		private static void loadScene(string sceneName)
		{
			SceneManager.pending = null;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.awoken) call(behaviour, "OnDestroy");
			}
			roots.Clear();
			behaviours.Clear();
			invokes.Clear();
			report("scene " + sceneName);
			loading = true;
			sceneBuilder(sceneName);
			loading = false;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.gameObject.activeInHierarchy) behaviour.activate();
			}
		}

		internal static void step(MonoBehaviour behaviour, Coroutine coroutine)
		{
			bool more;
			try
			{
				more = coroutine.routine.MoveNext();
			}
			catch (Exception e)
			{
				reportError(e);
				more = false;
			}
			if (!more)
			{
				behaviour.routines.Remove(coroutine);
				return;
			}
			// Any yielded value other than WaitForSeconds, including a nested Coroutine, is
			// treated here as a one-frame wait; Unity instead waits for a yielded Coroutine to
			// finish.
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = wait == null ? now + frameTime / 2 : now + wait.seconds;
		}

		internal static void call(MonoBehaviour behaviour, string methodName)
		{
			for (Type type = behaviour.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null) continue;
				try
				{
					// An IEnumerator Start is invoked, but its enumerator is dropped, so none of
					// its body runs; Unity would run such a Start as a coroutine.
					method.Invoke(behaviour, null);
				}
				catch (TargetInvocationException e)
				{
					reportError(e.InnerException);
				}
				return;
			}
		}

		public static void reportError(Exception e)
		{
			report("error: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
		}
	}
}
