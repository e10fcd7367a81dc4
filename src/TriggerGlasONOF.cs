using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerGlasONOF : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject OBJ;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	/// <summary>
	/// Fades out, plays a sound and shows OBJ at once, then fades in after 2 s.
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
		// OBJ stays active after the trigger is destroyed.
		OBJ.active = true;
		yield return new WaitForSeconds(2f);
		FadeInAndDestroy();
	}

	public virtual void FadeInAndDestroy()
	{
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
