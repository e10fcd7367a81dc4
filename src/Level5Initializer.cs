/*
 * On Awake, stores Level 5 in PlayerPrefs and resets CountA to 0.
 */
using UnityEngine;

public class Level5Initializer : MonoBehaviour {
	
	void Awake() {

        PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetInt("CountA",0);
    }
	void  Main (){
 
	}
}
