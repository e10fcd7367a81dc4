/*
 * Holds Inspector-assigned references to Stena, two cameras, thisObject, two JOY objects, Glas, a
 * sound clip with its source, and textRUS and textENG; Main is empty.
 */
using UnityEngine;

[System.Serializable]
public class LevelTrigger : MonoBehaviour
{
    public GameObject Stena;
    public Camera PlayerCamera;
    public Camera PlayerCamera1;
    public GameObject thisObject;
    public GameObject JOY1;
    public GameObject JOY2;
    public GameObject Glas;
    public AudioClip pickSound;
    public AudioSource audioEnter;
    public GameObject textRUS;
    public GameObject textENG;

    public virtual void Main()
    {
    }
}
