// Engine stand-in, not the engine (which cannot be had here): the host's part. It holds the scene's
// objects, wakes and starts scripts, delivers messages by name, runs coroutines and frames on a fixed
// frame time, and prints one line, with the game time, for each change a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const double FrameTime = 0.01;

		// Waits end on the first frame at least their time later; this absorbs float rounding.
		const double Slack = 1e-4;

		static long frames;
		static readonly List<Routine> routines = new List<Routine>();

		public static readonly List<GameObject> Objects = new List<GameObject>();

		public static readonly List<string> Lines = new List<string>();

		public static event Action<string> Printed;

		internal static double Now => frames * FrameTime;

		class Routine
		{
			internal MonoBehaviour owner;
			internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			internal double due;
		}

		internal static void Log(string text)
		{
			string line = $"{Time.time:F2} {text}";
			Lines.Add(line);
			Printed?.Invoke(line);
		}

		// Prints a switch turned on or off; one set to what it already was prints nothing.
		internal static bool Switch(bool was, bool value, string what)
		{
			if (was != value)
				Log($"{what} {(value ? "on" : "off")}");
			return value;
		}

		public static void Reset()
		{
			frames = 0;
			Objects.Clear();
			Lines.Clear();
			routines.Clear();
			PlayerPrefs.saved.Clear();
			GUI.drawn.Clear();
			GUI.shown.Clear();
			Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
			Input.mousePosition = new Vector3();
		}

		// Prints each object shown or hidden since the last flush, as a player sees it.
		public static void Flush()
		{
			foreach (GameObject gameObject in Objects.Where(gameObject => gameObject.active != gameObject.shownActive))
			{
				gameObject.shownActive = gameObject.active;
				Log($"{gameObject.name} {(gameObject.active ? "shown" : "hidden")}");
			}
		}

		static List<MonoBehaviour> Scripts() => Objects.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();

		// Loads the scripts not loaded yet: Awake, Main and OnEnable, then Start.
		public static void Load()
		{
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts.Where(script => !script.awake))
			{
				script.awake = true;
				foreach (string message in new[] { "Awake", "Main", "OnEnable" })
					Call(script, message);
			}
			foreach (MonoBehaviour script in scripts.Where(script => !script.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			Flush();
		}

		public static void Step()
		{
			Load();
			frames++;
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour script in Scripts())
					if (!script.gameObject.gone && script.gameObject.active && script.enabled)
						Call(script, message);
			GUI.Show();
			foreach (Routine routine in routines.ToList())
				if (routine.due <= Now + Slack)
					Resume(routine);
			Flush();
		}

		public static void Run(double seconds)
		{
			for (long end = frames + (long)Math.Round(seconds / FrameTime); frames < end;)
				Step();
		}

		// Runs the script's method of that name, if it has one; one that returns an IEnumerator runs
		// as a coroutine.
		internal static object Call(MonoBehaviour script, string name, object value = null)
		{
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return null;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			object result = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			if (!(result is IEnumerator routine))
				return result;
			StartCoroutine(script, routine);
			return null;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator enumerator)
		{
			var routine = new Routine { owner = owner };
			routine.stack.Push(enumerator);
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			while (routine.stack.Count > 0 && !routine.owner.gameObject.gone)
			{
				IEnumerator top = routine.stack.Peek();
				if (!top.MoveNext())
					routine.stack.Pop();
				else if (top.Current is WaitForSeconds wait)
				{
					routine.due = Now + wait.seconds;
					return;
				}
				else if (top.Current is IEnumerator nested)
					routine.stack.Push(nested);
				else if (!(top.Current is AsyncOperation))
				{
					routine.due = Now;
					return;
				}
			}
			routines.Remove(routine);
		}
	}
}
