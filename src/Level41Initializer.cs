/*
 * On Awake, stores Level 41 in PlayerPrefs and resets CountA to 0.
 */
using UnityEngine;

public class Level41Initializer : MonoBehaviour {
	

	
	void Awake() {

        PlayerPrefs.SetInt("Level", 41);
		PlayerPrefs.SetInt("CountA",0);
    }
	void  Main (){
 
	}
	
	
}
