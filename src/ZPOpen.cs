/*
 * Each call to opendoor toggles a note display, with a sound, using dclosed as the state. The
 * first call shows the note for the saved language, and the next call hides both notes.
 */
using System;
using UnityEngine;

[Serializable]
public class ZPOpen : MonoBehaviour
{
	public GameObject Door;

	public GameObject ZapiskaRU;

	public GameObject ZapiskaEN;

	public bool dclosed;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public ZPOpen()
	{
		dclosed = true;
	}

	public virtual void opendoor()
	{
		if (dclosed)
		{
			Open();
		}
		else
		{
			Close();
		}
	}

	public virtual void Open()
	{
		Door.active = true;
		// A stored value of 1 selects ZapiskaRU. Any other value selects ZapiskaEN, including a
		// missing key, which reads as 0.
		if (PlayerPrefs.GetInt("NewLengiu") == 1)
		{
			ZapiskaRU.active = true;
			ZapiskaEN.active = false;
		}
		else
		{
			ZapiskaRU.active = false;
			ZapiskaEN.active = true;
		}
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		dclosed = false;
	}

	public virtual void Close()
	{
		Door.active = true;
		ZapiskaRU.active = false;
		ZapiskaEN.active = false;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		dclosed = true;
	}
}
