/*
 * Shows screen[1] and plays the attached audio when any collider enters. On exit it restores
 * screen[0] and stops the audio.
 */
using System;
using UnityEngine;

[Serializable]
public class screen_trigger_on : MonoBehaviour
{
	public Texture[] screen;

	public AudioClip TV_noise_audio;

	public screen_trigger_on()
	{
		screen = new Texture[2];
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider obj)
	{
		renderer.material.mainTexture = screen[1];
		audio.Play();
	}

	public virtual void OnTriggerExit(Collider obj)
	{
		renderer.material.mainTexture = screen[0];
		audio.Stop();
	}
}
