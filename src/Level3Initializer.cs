/*
 * On Awake, stores Level 3 in PlayerPrefs and resets CountA and Kniga to 0.
 */
using UnityEngine;

public class Level3Initializer : MonoBehaviour {
	

	
	void Awake() {

        PlayerPrefs.SetInt("Level", 3);
		PlayerPrefs.SetInt("CountA",0);
		PlayerPrefs.SetInt("Kniga", 0);
    }
	void  Main (){
 
	}
	
	
}
