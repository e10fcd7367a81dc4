// The example's scene: does the engine's part for the scripts named on the command line, as
// ../shared/engine.md sets out (objects named after the scripts and their fields, a fader, steps).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Scene
{
	const BindingFlags Fields = BindingFlags.Public | BindingFlags.Instance;

	public readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
	public readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
	readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

	public FadeInOut Fader => (FadeInOut)Scripts[0];

	// Builds the scene for SCRIPT[+SCRIPT...] and applies the steps that set it up before it starts.
	public static Scene Build(string scripts, IEnumerable<string> steps)
	{
		Host.Reset();
		var scene = new Scene();
		foreach (string name in ("FadeInOut+" + scripts).Split('+').Distinct())
		{
			Type type = typeof(FadeInOut).Assembly.GetType(name);
			if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
				throw new ArgumentException($"src/ holds no script named {name}");
			scene.Scripts.Add((MonoBehaviour)scene.Make(name, true).AddComponent(type));
		}
		foreach (MonoBehaviour script in scene.Scripts)
			foreach (FieldInfo field in script.GetType().GetFields(Fields))
				scene.Wire(script, field);
		foreach (string step in steps)
			scene.SetUp(step);
		Host.Flush();
		Host.Lines.Clear();
		return scene;
	}

	public void Start() => Host.Load();

	// Runs one step; returns what a message returned, if it returned a value.
	public object Step(string step)
	{
		string[] pair = step.Split('=', 2);
		string[] words = pair[0].Split(':', 2);
		switch (words[0])
		{
			case "wait":
				Host.Run(double.Parse(words[1]));
				return null;
			case "mouse":
				Input.mousePosition = Vector(words[1] + ",0");
				return null;
			case "pos":
				Place(words[1]).position = Vector(pair[1]);
				return null;
			case "rot":
				Place(words[1]).rotation = Quaternion.Euler(Vector(pair[1]));
				return null;
		}
		if (pair.Length == 2 || words[0] == "pref" || words[0] == "display")
			return null;
		if (!Scripts.Any(script => script.GetType().GetMethod(words[0], Fields | BindingFlags.NonPublic) != null))
			throw new ArgumentException($"no script here takes the message {words[0]}");
		Collider other = null;
		if (words.Length == 2)
		{
			other = (Collider)Get(typeof(Collider), words[1]);
			other.gameObject.tag = words[1];
		}
		object result = null;
		foreach (MonoBehaviour script in Scripts)
			result = script.gameObject.SendMessage(words[0], other) ?? result;
		return result;
	}

	void SetUp(string step)
	{
		string[] pair = step.Split('=', 2);
		if (step.StartsWith("pref:"))
			PlayerPrefs.SetInt(pair[0].Substring(5), int.Parse(pair[1]));
		else if (step.StartsWith("display:"))
		{
			string[] size = step.Substring(8).Split('x');
			Screen.currentResolution = new Resolution { width = int.Parse(size[0]), height = int.Parse(size[1]) };
		}
		else if (pair.Length == 2 && !step.Contains(':'))
		{
			var targets = Scripts.Select(script => (script, field: script.GetType().GetField(pair[0], Fields | BindingFlags.Static)))
				.Where(target => target.field != null).ToList();
			if (targets.Count == 0)
				throw new ArgumentException($"no script here has a field named {pair[0]}");
			foreach (var (script, field) in targets)
				field.SetValue(script, field.FieldType == typeof(Vector3) ? Vector(pair[1]) : Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
		}
	}

	static Vector3 Vector(string text)
	{
		float[] xyz = text.Split(',').Select(float.Parse).ToArray();
		return new Vector3(xyz[0], xyz[1], xyz[2]);
	}

	void Wire(MonoBehaviour script, FieldInfo field)
	{
		Type element = field.FieldType.GetElementType();
		if (field.Name == "thisObject")
			field.SetValue(script, script.gameObject);
		else if (field.GetValue(script) is Array array && typeof(Object).IsAssignableFrom(element))
		{
			for (int i = 0; i < array.Length; i++)
				if (array.GetValue(i) == null)
					array.SetValue(Get(element, $"{field.Name}[{i}]"), i);
		}
		else if (typeof(Object).IsAssignableFrom(field.FieldType))
			field.SetValue(script, Get(field.FieldType, field.Name));
	}

	// The object or asset of that name, made on first use: a GameObject hidden and with a collider,
	// an audio source and an animation; a component on an object of its own; an asset (clips 1 s).
	Object Get(Type type, string name)
	{
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			if (!Objects.TryGetValue(name, out GameObject gameObject))
			{
				gameObject = Make(name, type == typeof(GameObject));
				gameObject.active = type != typeof(GameObject);
			}
			return type == typeof(GameObject) ? gameObject : gameObject.GetComponent(type) ?? gameObject.AddComponent(type);
		}
		if (!assets.TryGetValue(name, out Object asset))
		{
			assets[name] = asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			if (asset is AnimationClip clip)
				clip.length = 1;
		}
		return asset;
	}

	// Every object made carries what the scripts reach through their own object.
	GameObject Make(string name, bool full)
	{
		var gameObject = new GameObject(name);
		gameObject.AddComponent<AudioSource>();
		gameObject.AddComponent<Renderer>();
		gameObject.AddComponent<ParticleEmitter>();
		if (full)
		{
			gameObject.AddComponent<Collider>();
			gameObject.AddComponent<Animation>();
		}
		Objects[name] = gameObject;
		return gameObject;
	}

	Transform Place(string name) => Objects.TryGetValue(name, out GameObject gameObject) ? gameObject.transform : ((Collider)Get(typeof(Collider), name)).transform;
}
