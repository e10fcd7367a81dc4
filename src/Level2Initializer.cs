/*
 * On Awake, stores Level 2 in PlayerPrefs and resets CountA to 0.
 */
using UnityEngine;

public class Level2Initializer : MonoBehaviour {
	

	
	void Awake() {

        PlayerPrefs.SetInt("Level", 2);
		PlayerPrefs.SetInt("CountA",0);
    }
	void  Main (){
 
	}
	
	
}
