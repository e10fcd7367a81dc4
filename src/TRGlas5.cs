using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TRGlas5 : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject CAM;

	public GameObject CAM1;

	public GameObject Monstr;

	public GameObject MonstrGrup;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	/// <summary>
	/// After a 2 s fade-out, swaps cameras and the monster setup, then fades back in.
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
	/// The camera and monster swap happen before the fade-in starts, so it stays hidden.
	/// </summary>
	public virtual void glas()
	{
		CAM.active = false;
		CAM1.active = true;
		Monstr.active = false;
		MonstrGrup.active = true;
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		UnityEngine.Object.Destroy(thisObject);
	}
}
