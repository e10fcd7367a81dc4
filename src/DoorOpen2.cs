/*
 * Opens or closes a door by playing an animation clip and its sound on Door, with opendoor
 * choosing the coroutine by dclosed. Each coroutine waits for the clip's length before it flips
 * dclosed.
 */
using UnityEngine;
using System.Collections;

public class DoorOpen2 : MonoBehaviour
{
	
	public GameObject Door;
	public AnimationClip DoorOpen;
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
		
		Door.audio.clip = openSound ;
		Door.audio.PlayOneShot(openSound,1);
		
		Door.animation.clip =  DoorOpen;
		Door.animation.Play();
		yield return new WaitForSeconds(DoorOpen.length);
		
		dclosed = false ; 

        // Only Open touches the collider, turning it on after the clip ends. Close leaves the
        // collider as it is.
        Door.collider.enabled = true;
    }
	
	
	public IEnumerator Close() {
		
		Door.audio.clip = closeSound ;
		Door.audio.PlayOneShot(closeSound,1);
		
		
		Door.animation.clip =  DoorClose;
		Door.animation.Play();
		
		yield return new WaitForSeconds(DoorClose.length);		
		
		
		dclosed = true ;
		
	}
	
	void  Main () {
 
	}
	
}
