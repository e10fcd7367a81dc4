// Engine stand-in, not the engine (which cannot be had here): the engine's static services that the
// scripts in src/ call. Settings the host owns (display, mouse) have setters for the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Host.Now;

		public static float deltaTime => (float)Host.FrameTime;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			if (saved.TryGetValue(key, out int old) && old == value)
				return;
			saved[key] = value;
			Host.Log($"pref {key} = {value}");
		}

		public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Host.Log($"level {name} asked for");

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}
	}

	public static class Screen
	{
		static Resolution display;

		// The display's mode, set by the host; the screen takes its size until a script sets one.
		public static Resolution currentResolution
		{
			get => display;
			set
			{
				display = value;
				width = value.width;
				height = value.height;
			}
		}

		public static int width { get; private set; }

		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen) => Set(width, height, fullscreen, "");

		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) => Set(width, height, fullscreen, $" at {preferredRefreshRate} Hz");

		static void Set(int width, int height, bool fullscreen, string rate)
		{
			Screen.width = width;
			Screen.height = height;
			Host.Log($"resolution set {width}x{height} {(fullscreen ? "full screen" : "windowed")}{rate}");
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
	}

	public static class GUI
	{
		internal static Dictionary<Texture, Rect> drawn = new Dictionary<Texture, Rect>(), shown = new Dictionary<Texture, Rect>();

		public static Color color { get; set; }

		public static void DrawTexture(Rect position, Texture image) => drawn[image] = position;

		// After each frame's OnGUI: prints what was first drawn, moved or no longer drawn.
		internal static void Show()
		{
			foreach (var (texture, rect) in drawn)
				if (!shown.TryGetValue(texture, out Rect before))
					Host.Log($"GUI draws {texture.name} at {rect}");
				else if (!before.Equals(rect))
					Host.Log($"GUI moves {texture.name} to {rect}");
			foreach (Texture texture in shown.Keys.Where(texture => !drawn.ContainsKey(texture)))
				Host.Log($"GUI stops drawing {texture.name}");
			(shown, drawn) = (drawn, shown);
			drawn.Clear();
		}
	}

	public static class Physics
	{
		const float Radius = 0.5f;

		// Each collider is a sphere around its object; one that holds the origin is left out.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 along = direction * (1 / Vector3.Distance(direction, new Vector3()));
			foreach (GameObject gameObject in Host.Objects)
			{
				Collider collider = gameObject.collider;
				Vector3 toCenter = gameObject.transform.position - origin;
				float ahead = toCenter.x * along.x + toCenter.y * along.y + toCenter.z * along.z;
				float apartSquared = toCenter.x * toCenter.x + toCenter.y * toCenter.y + toCenter.z * toCenter.z - ahead * ahead;
				if (!gameObject.active || collider == null || !collider.enabled
					|| Vector3.Distance(toCenter, new Vector3()) <= Radius || apartSquared > Radius * Radius)
					continue;
				float distance = ahead - (float)Math.Sqrt(Radius * Radius - apartSquared);
				if (distance >= 0 && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { collider = collider, point = origin + along * distance, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}
}
