/*
 * Plays a one-shot scene when an object tagged Player enters the trigger. Camera1 takes over and
 * the JOY colliders are disabled. After 7 s, scen1a and scen1 fade, swap Alma1 for Alma2 and play
 * two clips, and scen2 hands the view to Camera2 and Camera4. The fades go through static fields
 * on FadeInOut, which every user of that class shares.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScriptedTrigger : MonoBehaviour
{
  public GameObject thisObject;
	public GameObject SaundOBJ;
	public GameObject SaundOBJ1;
	public GameObject AILevel;
	public GameObject Alma1;
	public GameObject Alma2;
	public GameObject JOY1;
	public GameObject JOY2;
	public GameObject JOY3;
	public GameObject CAM;
	public AudioClip  pickSound;
	public AudioClip  pickSound1;
	public AudioSource audioEnter;
	public Camera Camera1;
	public Camera Camera2;
	public Camera Camera3;
	public Camera Camera4;
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator. Disabling thisObject's
	/// collider before the 7 s wait stops another entry from restarting the scene, as long as that
	/// collider is this trigger.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			Alma1.active = true;
			Alma2.active = false;
			SaundOBJ.active = true;
			SaundOBJ1.active = false;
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
			FadeInOut.fadeDir = 1;
			FadeInOut.fadeSpeed = 0.3f;
			scen1a ();
		}
	}
	public virtual void scen1a()
	{
		audioEnter.audio.clip = pickSound;
		audioEnter.Play ();
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		StartCoroutine(scen1 ());
	}
	public virtual IEnumerator scen1 ()
	{
		Alma1.active = false;
		// Alma1 is swapped for Alma2 after the fade-out starts. Then 1 s later the fade reverses
		// and the second clip plays.
		Alma2.active = true;
		yield return new WaitForSeconds(1);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		audioEnter.audio.clip = pickSound1;
		audioEnter.Play ();
		scen2 ();
	}
	/// <summary>
	/// This is reached about 8 s after entry: the 7 s wait plus the 1 s in scen1. Camera3 stays off
	/// both during and after the scene.
	/// </summary>
	public virtual void scen2()
	{
		AILevel.active = true;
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
