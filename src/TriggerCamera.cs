/*
 * When a collider enters, switches the view to Camera1. It shows Ricar playing RicarClip, starts a
 * looping sound, and turns off the three JOY colliders and thisObject's collider. After 15 s,
 * ResetCameras turns on Camera2 and Camera4, hides Ricar, stops the looping, restores the JOY
 * colliders and destroys Alma and thisObject.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerCamera : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject Alma;
    public GameObject JOY1;
    public GameObject JOY2;
    public GameObject JOY3;
    public GameObject Ricar;
    public AnimationClip RicarClip;
    public AudioClip pickSound;
    public AudioSource audioEnter;
    public Camera Camera1;
    public Camera Camera2;
    public Camera Camera3;
    public Camera Camera4;
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.collider.tag == "Player")
            Alma.active = true;
        Camera1.camera.enabled = true;
        Camera2.camera.enabled = false;
        Camera3.camera.enabled = false;
        Camera4.camera.enabled = false;
        Ricar.active = true;
        // Loop is set before Play, so the clip repeats through the 15 s wait until ResetCameras
        // clears it.
        audioEnter.audio.loop = true;
        JOY3.collider.enabled = false;
        JOY2.collider.enabled = false;
        JOY1.collider.enabled = false;
        // The JOY colliders come back in ResetCameras, but thisObject's stays off until thisObject
        // is destroyed there.
        thisObject.collider.enabled = false;
        audioEnter.audio.clip = pickSound;
        audioEnter.Play();
        Ricar.animation.clip = RicarClip;
        Ricar.animation.Play();
        yield return new WaitForSeconds(15);
        ResetCameras();
    }

    public virtual void ResetCameras()
    {
        Camera1.camera.enabled = false;
        Camera2.camera.enabled = true;
        Camera3.camera.enabled = false;
        Camera4.camera.enabled = true;
        Ricar.active = false;
        audioEnter.audio.loop = false;
        JOY3.collider.enabled = true;
        JOY2.collider.enabled = true;
        JOY1.collider.enabled = true;
        // Alma and thisObject are destroyed rather than hidden, so ResetCameras leaves neither of
        // them in the scene.
        GameObject.Destroy(Alma);
        GameObject.Destroy(thisObject);
    }

    public virtual void Main()
    {
    }
}
