/*
 * When something enters, fades the screen out at 0.5 with a sound. After 0.5 s it starts the
 * fade-in at the same speed and destroys the trigger object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerGlas2 : MonoBehaviour
{
	public GameObject thisObject;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Only a Player-tagged collider disables the trigger; the fade, sound and destroy still
		// run for any collider.
		if (other.collider.tag == "Player")
		{
			thisObject.collider.enabled = false;
		}
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		yield return new WaitForSeconds(0.5f);
		FadeInAndDestroy();
	}

	/// <summary>
	/// Fade-in speed matches the fade-out so both halves take equal time.
	/// </summary>
	public virtual void FadeInAndDestroy()
	{
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
