using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TRGlas4 : MonoBehaviour
{
	public GameObject thisObject;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	/// <summary>
	/// Fades out at 0.3 and plays a sound, then after 2 s fades in and removes the trigger.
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
		yield return new WaitForSeconds(2f);
		glas();
	}

	/// <summary>
	/// Runs once, because thisObject is destroyed at the end.
	/// </summary>
	public virtual void glas()
	{
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
