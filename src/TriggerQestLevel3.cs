/*
 * Runs a chained cutscene on Player entry, where each step starts the next with StartCoroutine, so
 * the timeline is the sum of the waits. Alma1, Alma2 and Alma3 are shown in turn, and each swap
 * sits behind a short fade to direction 1 and back to -1 on the static FadeInOut fields. Explosion
 * is activated before the last fade. scen4 plays the final clip, returns to Camera2 and Camera4,
 * re-enables the JOY colliders and destroys CAM and thisObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerQestLevel3 : MonoBehaviour
{
	public GameObject thisObject;
	public GameObject Explosion;
	public GameObject Alma1;
	public GameObject Alma2;
	public GameObject Alma3;
	public GameObject JOY1;
	public GameObject JOY2;
	public GameObject JOY3;
	public GameObject CAM;
	public AudioClip  pickSound;
	public AudioClip  pickSound1;
	public AudioClip  pickSound2;
	public AudioSource audioEnter;
	public Camera Camera1;
	public Camera Camera2;
	public Camera Camera3;
	public Camera Camera4;

	/// <summary>
	/// Timeline from entry: scen1 runs at 7 s, scen2 at 7.4 s, scen1a at 15.4 s, scen3 at 15.8 s,
	/// Explosion appears at 16.3 s and scen4 runs at 17.3 s.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			Alma1.active = true;
			Camera1.camera.enabled = true;
			Camera2.camera.enabled = false;
			Camera3.camera.enabled = false;
			Camera4.camera.enabled = false;
			CAM.active = true;
			JOY3.collider.enabled = false;
			JOY2.collider.enabled = false;
			JOY1.collider.enabled = false;
			thisObject.collider.enabled = false;
			yield return new WaitForSeconds(7);	
			StartCoroutine(scen1 ());
		}
	}
	public virtual IEnumerator scen1 ()
	{
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play ();
		yield return new WaitForSeconds(0.4f);	
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		StartCoroutine(scen2 ());		
	}
	public virtual IEnumerator scen2 ()
	{
		Alma1.active = false;
		Alma2.active = true;
		yield return new WaitForSeconds(8);	
		StartCoroutine(scen1a ());
	}
	public virtual IEnumerator scen1a ()
	{
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		audioEnter.audio.clip = pickSound1;
		audioEnter.Play ();
		yield return new WaitForSeconds(0.4f);	
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		StartCoroutine(scen3 ());		
	}

	public virtual IEnumerator scen3 ()
	{
		Alma2.active = false;
		Alma3.active = true;
		yield return new WaitForSeconds(0.5f);
		Explosion.active = true;
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		StartCoroutine(scen4a ());
	}
	public virtual IEnumerator scen4a ()
	{
		yield return new WaitForSeconds(1);
		Alma3.active = false;
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		scen4 ();
	}
	/// <summary>
	/// All three clips go through audioEnter, so giving it pickSound2 and calling Play cuts off
	/// pickSound1 if that clip is longer than the 1.9 s since scen1a started it.
	/// </summary>
	public virtual void scen4()
	{
		audioEnter.audio.clip = pickSound2;
		audioEnter.Play ();
		Camera1.camera.enabled = false;
		Camera2.camera.enabled = true;
		Camera3.camera.enabled = false;
		Camera4.camera.enabled = true;
		JOY3.collider.enabled = true;
		JOY2.collider.enabled = true;
		JOY1.collider.enabled = true;
		GameObject.Destroy(CAM);	
		GameObject.Destroy(thisObject);		
	}
}
