// Engine stand-in, not the engine (which cannot be had here): the objects, components and assets
// that the scripts in src/ use, in the engine's old API. Each change a player would see or hear is
// printed through Host.Log; a value set to what it already was prints nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject && !gameObject.gone)
			{
				gameObject.gone = true;
				Host.Objects.Remove(gameObject);
				Host.Log(gameObject.name + " destroyed");
			}
		}

		public static void DestroyImmediate(Object obj) => Destroy(obj);

		internal static string Named(Object obj) => obj == null ? "none" : obj.name;

		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool shownActive = true, gone;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.Objects.Add(this);
		}

		// What the scripts set; Host.Flush prints what a player sees of it.
		public bool active { get; set; } = true;

		public string tag { get; set; } = "Untagged";

		public Transform transform => GetComponent<Transform>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Each script on this object that has the method runs it; returns what the last one returned.
		public object SendMessage(string methodName, object value = null)
		{
			object result = null;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				if (!gone)
					result = Host.Call(script, methodName, value) ?? result;
			Host.Flush();
			return result;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public string tag => gameObject.tag;

		public bool active
		{
			get => gameObject.active;
			set => gameObject.active = value;
		}

		public Transform transform => gameObject.transform;
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		// Nothing is parented here, so the local rotation is the rotation.
		public Quaternion localRotation
		{
			get => rotation;
			set => rotation = value;
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set => isEnabled = Host.Switch(isEnabled, value, $"{name} {GetType().Name}");
		}
	}

	public class Collider : Behaviour
	{
	}

	public class Camera : Behaviour
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

		public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public void Play() => Host.Log($"{name} plays {Named(clip)}{(loop ? " looped" : "")}");

		public void Stop() => Host.Log($"{name} stops {Named(clip)}");

		public void PlayOneShot(AudioClip clip, float volumeScale) => Host.Log($"{name} plays {Named(clip)} once at volume {volumeScale}");
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip { get; set; }

		public void Play() => Host.Log($"{name} animates {Named(clip)}");
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material => shared ??= new Material { owner = this };
	}

	public class Material : Object
	{
		internal Renderer owner;
		Texture texture;

		public Texture mainTexture
		{
			get => texture;
			set
			{
				if (texture != value)
					Host.Log($"{owner.name} texture set to {Named(value)}");
				texture = value;
			}
		}
	}

	public class ParticleEmitter : Component
	{
		bool emitting = true;

		public bool emit
		{
			get => emitting;
			set => emitting = Host.Switch(emitting, value, $"{name} emitter");
		}
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
		// Set by the host, as the imported clip's length is.
		public float length { get; set; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Scenes are not written here: a level asked for loads at once.
	public class AsyncOperation
	{
	}
}
