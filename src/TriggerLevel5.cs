/*
 * On Player entry this switches to Camera1, disables the JOY colliders and AI, and plays DoorClose
 * on Door with pickSound1. Alma1 appears 0.3 s later with pickSound on a second source. After
 * another 2.3 s, scen1 starts the fade, and 1 s later it restores Camera2 and Camera4, activates
 * NextLevel and destroys CAM and thisObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerLevel5 : MonoBehaviour
{
	public GameObject Door;
	public AnimationClip DoorClose;
	public GameObject thisObject;
	public GameObject CAM;
	public GameObject AI;
	public GameObject Alma1;
	public GameObject NextLevel;
    public GameObject JOY1;
	public GameObject JOY2;
	public GameObject JOY3;
	public AudioClip  pickSound;
	public AudioClip  pickSound1;
	public AudioSource audioEnter;
	public AudioSource audioEnter1;
	public Camera Camera1;
	public Camera Camera2;
	public Camera Camera3;
	public Camera Camera4;

	/// <summary>
	/// Two AudioSources let pickSound start while pickSound1 may still be playing; on a single
	/// source the second Play would cut off the first.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player")
		{
			thisObject.collider.enabled = false;
			Camera1.camera.enabled = true;
			Camera2.camera.enabled = false;
			Camera3.camera.enabled = false;
			Camera4.camera.enabled = false;
			JOY3.collider.enabled = false;
			JOY2.collider.enabled = false;
			JOY1.collider.enabled = false;
			AI.active = false;
			CAM.active = true;
			audioEnter.audio.clip = pickSound1;
			audioEnter.Play ();
			Door.animation.clip = DoorClose;
			Door.animation.Play ();
			yield return new WaitForSeconds(0.3f);	
			Alma1.active = true;
			audioEnter1.audio.clip = pickSound;
			audioEnter1.Play ();
			yield return new WaitForSeconds(2.3f);
			StartCoroutine(scen1 ());
		}
	}	
	/// <summary>
	/// This starts 2.6 s after entry, so the view switches back at 3.6 s. fadeDir is left at 1,
	/// because this class never sets it back to -1.
	/// </summary>
	public virtual IEnumerator scen1 ()
	{
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds(1);
		Camera1.camera.enabled = false;
		Camera2.camera.enabled = true;
		Camera3.camera.enabled = false;
		Camera4.camera.enabled = true;
		JOY3.collider.enabled = true;
		JOY2.collider.enabled = true;
		JOY1.collider.enabled = true;
		NextLevel.active = true;	
		GameObject.Destroy(CAM);	
		GameObject.Destroy(thisObject);		
	}
}
