/*
 * Opens or closes a door by playing an animation clip and a sound on Door. opendoor starts the
 * Open or Close coroutine, depending on dclosed.
 */
using UnityEngine;
using System.Collections;

public class DoorOpen : MonoBehaviour
{
	
	public GameObject Door;
	public AnimationClip OpenClip ;
	public AnimationClip DoorClose ;
	public bool dclosed = true ;

	  public AudioClip openSound ;
	  public AudioClip closeSound;
	
	public void opendoor (){

		if ( dclosed){

			StartCoroutine(Open()) ;
						
		} else {

			StartCoroutine(Close()) ;
					
		} 

	}

	public IEnumerator Open() {
        // The door's collider stays off while the clip plays and is turned back on after the
        // clip's length has passed.
        Door.collider.enabled = false;

		Door.audio.clip = openSound ;
		Door.audio.PlayOneShot(openSound,1);


		Door.animation.clip =  OpenClip;
		Door.animation.Play();

		// dclosed only flips after the whole clip has played, so a call made during the animation
		// still sees the old state.
		yield return new WaitForSeconds(OpenClip.length);
		
		dclosed = false ; 
        Door.collider.enabled = true;
	}


	public IEnumerator Close() {
        Door.collider.enabled = false;

		Door.audio.clip = closeSound ;
		Door.audio.PlayOneShot(closeSound,1);


		Door.animation.clip =  DoorClose;
		Door.animation.Play();
		
		yield return new WaitForSeconds(DoorClose.length);		
		

		dclosed = true ;
        Door.collider.enabled = true;

	}

	void  Main () {
 
	}
	
}
