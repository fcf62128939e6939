// Stand-in for the Unity engine: the frame loop, level loading, coroutines, invokes and the
// console. The host registers the levels and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		// Builds level i in code: the host's list of levels.
		public static Action[] levels;
		public static int loadedLevel;
		public static bool quitting;
		public const float step = 0.02f;
		internal static int frameCount;
		internal static float levelLoadTime;
		internal static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Repeat> repeats = new List<Repeat>();
		static int pendingLevel = -1;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public float resumeAt; public int frame; }
		class Repeat { public MonoBehaviour owner; public string method; public float next, rate; }

		public static void LoadLevel(int index) { pendingLevel = index; }
		public static void Quit() { quitting = true; }

		// A fresh world: no objects, no level, time 0.
		public static void Reset()
		{
			foreach (GameObject g in live.ToArray()) Kill(g);
			routines.Clear();
			repeats.Clear();
			frameCount = 0;
			pendingLevel = -1;
			quitting = false;
		}

		public static IEnumerable<GameObject> objects { get { return live.FindAll(g => g.alive); } }

		public static void Frame()
		{
			if (pendingLevel >= 0) Load();
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			foreach (MonoBehaviour m in scripts)
				if (!m.started && m.gameObject.alive) { m.started = true; Send(m, "Start"); }
			// In this stub FixedUpdate runs exactly once per frame, unlike Unity, which calls it
			// on its own fixed timestep, zero or more times in a frame.
			foreach (MonoBehaviour m in scripts) if (m.gameObject.alive) Send(m, "FixedUpdate");
			foreach (MonoBehaviour m in scripts) if (m.gameObject.alive) Send(m, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner && r.frame < frameCount && Time.time >= r.resumeAt) Step(r);
			foreach (Repeat r in repeats.ToArray())
				if (r.owner && Time.time >= r.next) { r.next += r.rate; Send(r.owner, r.method); }
			foreach (GameObject g in live.ToArray()) if (g.destroyAt <= Time.time) Kill(g);
			routines.RemoveAll(r => !r.owner);
			repeats.RemoveAll(r => !r.owner);
			frameCount++;
		}

		static void Load()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject g in live.ToArray()) if (!g.keep) Kill(g);
			loadedLevel = level;
			levelLoadTime = Time.time;
			levels[level]();
			foreach (GameObject g in objects)
				foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour) Send(c, "OnLevelWasLoaded", level);
		}

		static void Kill(GameObject g)
		{
			live.Remove(g);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		// Runs a coroutine to its next yield and notes when it goes on.
		static void Step(Routine r)
		{
			r.frame = frameCount;
			try
			{
				if (!r.body.MoveNext()) { routines.Remove(r); return; }
			}
			catch (Exception e) { routines.Remove(r); Report(e); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			repeats.Add(new Repeat { owner = owner, method = method, next = Time.time + time, rate = rate });
		}

		internal static MethodInfo Method(object target, string name)
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		// Calls a script's method by name, public or not; an exception is written out and the
		// caller goes on. Returns 1 when the method was there.
		internal static int Send(Component c, string name, params object[] args)
		{
			MethodInfo m = Method(c, name);
			if (m == null) return 0;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return 1;
		}

		static void Report(Exception e)
		{
			string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n  " + where);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Time moves only with frames here, 0.02 seconds each, unlike Unity, where Time.time
		/// follows the real time at which each frame starts.
		/// </summary>
		public static float time { get { return Application.frameCount * Application.step; } }
		public static float timeSinceLevelLoad { get { return time - Application.levelLoadTime; } }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 1024 by 768 in this stub, unlike Unity, where these give the
		/// size of the real screen or window.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}
}
