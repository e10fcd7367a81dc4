/*
 * Switches the view between two cameras, so that one is enabled and the other disabled, and plays
 * a sound for each switch. dclosed records which camera is active.
 */
using UnityEngine;

public class CameraONOFF : MonoBehaviour {
	
	public Camera Camera1;
	public bool dclosed  = true ;
	public Camera Camera2;
	
	public AudioSource audioEnter ;
    public AudioSource audioStrah ;

    public AudioClip CameraON;
    public AudioClip CameraOFF;
	
	
	/// <summary>
	/// Each call switches to the other camera. When dclosed is true, Camera2 is the active one, so
	/// the call runs Open.
	/// </summary>
	public void opendoor (){

		if ( dclosed){

			Open () ;

		} else {

            Close () ;

		} 

	}


	
	public void Open() {
  
		Camera1.camera.enabled = true;

         audioStrah.audio.clip = CameraON;
        audioStrah.Play () ;

        dclosed = false ;
        Camera2.camera.enabled = false;


	}
	
	
	public void Close() {

        Camera2.camera.enabled = true;

        audioEnter.audio.clip = CameraOFF;
        // Close plays CameraOFF on audioEnter at half volume, while Open plays CameraON on
        // audioStrah.
        audioEnter.PlayOneShot(CameraOFF, 0.5f);

        dclosed = true ;
		Camera1.camera.enabled = false;

	}
	
	void  Main () {
 
	}
}
