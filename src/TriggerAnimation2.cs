/*
 * Plays a timed sequence when something enters the trigger. At once, a sound plays, Ricar starts
 * FirstClip and Glas is shown. After 2 s a second sound plays and Ricar1 starts SecondClip. About
 * 5 s later thisObject2 plays ThirdClip, Glas is hidden and the trigger object is destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TriggerAnimation2 : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject thisObject2;

	public GameObject Ricar;

	public GameObject Ricar1;

	public GameObject Glas;

	public AnimationClip FirstClip;

	public AnimationClip SecondClip;

	public AnimationClip ThirdClip;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public AudioClip pickSound1;

	public AudioSource audioEnter1;

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Only a Player-tagged collider activates thisObject2, but the rest of the sequence runs
		// for any collider.
		if (other.collider.tag == "Player")
		{
			thisObject2.active = true;
		}
		// With the collider off, no further entry can restart the sequence while the coroutines
		// are waiting.
		thisObject.collider.enabled = false;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		Ricar.animation.clip = FirstClip;
		Ricar.animation.Play();
		Glas.active = true;
		yield return new WaitForSeconds(2f);
		// SecondStage runs as its own coroutine, so the whole sequence takes about 7 s.
		StartCoroutine_Auto(SecondStage());
	}

	public virtual IEnumerator SecondStage()
	{
		audioEnter1.audio.clip = pickSound1;
		audioEnter1.Play();
		Ricar1.animation.clip = SecondClip;
		Ricar1.animation.Play();
		yield return new WaitForSeconds(5f);
		thisObject2.animation.clip = ThirdClip;
		thisObject2.animation.Play();
		HideGlassAndDestroy();
	}

	public virtual void HideGlassAndDestroy()
	{
		Glas.active = false;
		UnityEngine.Object.Destroy(thisObject);
	}
}
