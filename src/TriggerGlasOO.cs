/*
 * On entry, fades out at 0.5, plays a sound and activates OBJ at once. After 0.5 s it fades back
 * in at 0.5 and destroys the trigger object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerGlasOO : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject OBJ;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			thisObject.collider.enabled = false;
		}
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		// OBJ is switched on while the screen is still fading out, not after the wait.
		OBJ.active = true;
		yield return new WaitForSeconds(0.5f);
		FadeInAndDestroy();
	}

	public virtual void FadeInAndDestroy()
	{
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
