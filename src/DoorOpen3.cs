/*
 * Opens or closes a door by playing clips and sounds on Door, with opendoor choosing the coroutine
 * by dclosed. The collider that is switched off during each clip belongs to a separate DoorBlocker
 * object, not to the door itself.
 */
using UnityEngine;
using System.Collections;

public class DoorOpen3 : MonoBehaviour
{
	
	public GameObject Door;

    public GameObject DoorBlocker;
	public AnimationClip DoorOpen;
    public AnimationClip DoorClose;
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
        // The blocker's collider stays off for the whole clip and comes back on only after the
        // wait.
        DoorBlocker.collider.enabled = false;

		Door.audio.clip = openSound ;
		Door.audio.PlayOneShot(openSound,1);
		
		Door.animation.clip =  DoorOpen;
		Door.animation.Play();
		
		// dclosed flips only after the clip's full length has passed.
		yield return new WaitForSeconds(DoorOpen.length);
		
		dclosed = false ;
        DoorBlocker.collider.enabled = true;
    }
	
	
	public IEnumerator Close() {
        DoorBlocker.collider.enabled = false;

		Door.audio.clip = closeSound ;
		Door.audio.PlayOneShot(closeSound,1);
		
		
		Door.animation.clip =  DoorClose;
		Door.animation.Play();
		
		yield return new WaitForSeconds(DoorClose.length);		
		
		
		dclosed = true ;
        DoorBlocker.collider.enabled = true;

    }
	
	void  Main () {
 
	}
	
}
