/*
 * On Awake, stores Level 6 in PlayerPrefs and resets CountA to 0.
 */
using UnityEngine;

public class Level6Initializer : MonoBehaviour {
	
	void Awake() {

        PlayerPrefs.SetInt("Level", 6);
		PlayerPrefs.SetInt("CountA",0);
    }
 
	void  Main (){
 
	}
	
	
}
