/*
 * On Awake, stores Level 4 in PlayerPrefs and resets CountA to 0.
 */
using UnityEngine;

public class Level4Initializer : MonoBehaviour {
	

	
	void Awake() {

        PlayerPrefs.SetInt("Level", 4);
		PlayerPrefs.SetInt("CountA",0);
    }
	void  Main (){
 
	}
	
	
}
