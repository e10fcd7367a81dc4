/*
 * Holds Inspector-assigned references to DOOR, three JOY objects, two panels, LOAD and Camera1;
 * Main has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class LevelGame2 : MonoBehaviour
{
    public GameObject DOOR;
    public GameObject JOY1;
    public GameObject JOY2;
    public GameObject JOY3;
    public GameObject PanelOBJRU;
    public GameObject PanelOBJENG;
    public GameObject LOAD;
    public Camera Camera1;
    public virtual void Main()
    {
    }
}
