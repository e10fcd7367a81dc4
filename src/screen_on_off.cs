/*
 * Each click cycles a mesh's texture through a four-entry array, and a custom cursor image is
 * drawn while the mouse is over the mesh. Clicks set id_screen to 1, 2, then 3; the fourth wraps
 * back to screen[0] and stops the audio.
 */
using System;
using UnityEngine;

[Serializable]
public class screen_on_off : MonoBehaviour
{
	public Texture[] screen;

	public Texture2D myCursor;

	public int id_screen;

	public AudioClip TV_noise_audio;

	public int cursorSizeX;

	public int cursorSizeY;

	public bool condition;

	public screen_on_off()
	{
		screen = new Texture[4];
		cursorSizeX = 48;
		cursorSizeY = 48;
		condition = true;
	}

	public virtual void Start()
	{
		id_screen = 0;
	}

	public virtual void OnMouseEnter()
	{
		condition = false;
	}

	public virtual void OnMouseExit()
	{
		condition = true;
	}

	public virtual void OnGUI()
	{
		if (!condition)
		{
			// The half-size terms cancel, so the cursor's top-left corner sits at the mouse. The y
			// value is flipped because GUI coordinates start at the top and mouse coordinates at
			// the bottom.
			GUI.DrawTexture(new Rect(Input.mousePosition.x - cursorSizeX / 2 + cursorSizeX / 2, Screen.height - Input.mousePosition.y - cursorSizeY / 2 + cursorSizeY / 2, cursorSizeX, cursorSizeY), myCursor);
		}
	}

	public virtual void OnMouseDown()
	{
		// Between clicks id_screen stays from 0 to 3, because reaching 4 resets it. The audio
		// restarts on every click except the wrapping one.
		id_screen++;
		audio.Play();
		if (id_screen == 1)
		{
			renderer.material.mainTexture = screen[1];
		}
		else if (id_screen == 2)
		{
			renderer.material.mainTexture = screen[2];
		}
		else if (id_screen == 3)
		{
			renderer.material.mainTexture = screen[3];
		}
		else if (id_screen == 4)
		{
			renderer.material.mainTexture = screen[0];
			id_screen = 0;
			audio.Stop();
		}
	}
}
