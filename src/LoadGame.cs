/*
 * Stores Inspector-assigned references to three JOY objects, two panels, DOOR and Camera1; Main
 * has no body.
 */
using UnityEngine;

[System.Serializable]
public class LoadGame : MonoBehaviour
{
    public GameObject JOY1;
    public GameObject JOY2;
    public GameObject JOY3;
    public GameObject PanelOBJRU;
    public GameObject PanelOBJENG;
    public GameObject DOOR;
    public Camera Camera1;
    public virtual void Main()
    {
    }
}
