using UnityEngine;

/// <summary>
/// Start scene loader: loads the Hospitle scene as soon as it starts.
/// </summary>
public class Load : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Application.LoadLevel("Hospitle");
	
	}
}
