/*
 * On a Player-tagged entry, fades out at 0.8 with a sound and waits 1 s. It then shows Monstr,
 * starts a fade-in and destroys the trigger object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerGlas3 : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject Monstr;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Every step sits inside the tag check, so any other collider does nothing.
		if (other.collider.tag == "Player")
		{
			thisObject.collider.enabled = false;
			FadeInOut.fadeDir = 1;
			FadeInOut.fadeSpeed = 0.8f;
			audioEnter.audio.clip = pickSound;
			audioEnter.Play();
			yield return new WaitForSeconds(1f);
			// Monstr is activated before the fade-in starts, so it is already in place as the
			// screen clears.
			Monstr.active = true;
			FadeInAndDestroy();
		}
	}

	public virtual void FadeInAndDestroy()
	{
		FadeInOut.fadeDir = -1;
		// Fade-in at 0.3 is slower than the 0.8 fade-out, so the reveal lingers.
		FadeInOut.fadeSpeed = 0.3f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
