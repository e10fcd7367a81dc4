using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerGlas1 : MonoBehaviour
{
	public GameObject thisObject;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	/// <summary>
	/// Fades the screen out at 0.3 speed, plays a sound, then after 1 s fades back in.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			thisObject.collider.enabled = false;
		}
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		yield return new WaitForSeconds(1f);
		FadeInAndDestroy();
	}

	/// <summary>
	/// Destroying thisObject removes the trigger, so the fade cannot run again.
	/// </summary>
	public virtual void FadeInAndDestroy()
	{
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
