/*
 * When an object tagged Player enters, this disables thisObject's collider, plays pickSound and
 * the RC1 animation on Ricar, and shows Glas. Six seconds later HideGlassAndDestroy hides Glas and
 * destroys thisObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerAnimation : MonoBehaviour
{
	public GameObject thisObject;
	public GameObject Ricar;
	public GameObject Glas;
	public AnimationClip RC1;
	public AudioClip  pickSound;
	public AudioSource audioEnter;	
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			thisObject.collider.enabled = false;
			audioEnter.audio.clip = pickSound;
		    audioEnter.Play ();
			Ricar.animation.clip = RC1;
		    Ricar.animation.Play ();
			Glas.active = true;
			yield return new WaitForSeconds(6);
			HideGlassAndDestroy ();
		}		
	}
	public virtual void HideGlassAndDestroy ()
	{
		Glas.active = false;
		GameObject.Destroy(thisObject);
	}
}
