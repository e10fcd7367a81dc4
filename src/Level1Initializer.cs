/*
 * On Awake, sets the PlayerPrefs keys GameLoad and Level to 1 and resets Kniga and CountB to 0.
 */
using UnityEngine;

public class Level1Initializer : MonoBehaviour {
	

	
	void   Awake() {
		PlayerPrefs.SetInt("GameLoad" , 1);
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Kniga", 0);
		PlayerPrefs.SetInt("CountB",0);
    }
	void  Main (){
 
	}
	
	
}
