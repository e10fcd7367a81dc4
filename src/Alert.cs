/*
 * Plays pickSound through the audioEnter source once, when the object starts.
 */
using UnityEngine;

public class Alert : MonoBehaviour {

	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	// Use this for initialization
	void Start () {
		audioEnter.audio.clip = pickSound ;
		audioEnter.Play () ;
	}
}
