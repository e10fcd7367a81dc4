/*
 * Unity scene scripts that run one-off game events: stopping particles, opening a lift door, a key
 * quest that unlocks a door, toggling a door, choosing a screen resolution, delayed activation,
 * teleporting and two ending cutscenes. Most events are coroutines that wait with WaitForSeconds,
 * often for exactly the length of an AnimationClip, so the next step starts when the animation
 * ends. QestKey.mainCount is a static counter shared by every QestKey and both key pickup classes.
 * Teleport, AlmaDead and ENDGAME share state by writing the static fadeDir and fadeSpeed fields on
 * FadeInOut.
 */
using System;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// These four classes each hold only a Camera reference set in the Inspector and have no behaviour
/// of their own.
/// </summary>
[Serializable]
public class beautiful : MonoBehaviour
{
	public Camera Camera1;
}

[Serializable]
public class fantastic : MonoBehaviour
{
	public Camera Camera1;
}

[Serializable]
public class FastCameraHolder : MonoBehaviour
{
	public Camera Camera1;
}

[Serializable]
public class simple : MonoBehaviour
{
	public Camera Camera1;
}

[Serializable]
public class Sparks03 : MonoBehaviour
{
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the emitter is switched off four seconds
	/// after the object starts.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(4);
		pickup();
	}

	public virtual void pickup()
	{
		// Turning off emit on the legacy particle emitter stops new particles without removing
		// ones already alive.
		particleEmitter.emit = false;
	}
}

[Serializable]
public class LiftLevel3 : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject GlasON;

	public GameObject Lift;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public AnimationClip DoorOpen;

	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, and the work happens
	/// in the MoveNext state machine of the generator below.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		return new LiftLevel3.OnTriggerEnterGenerator(other, this).GetEnumerator();
	}

	[Serializable]
	internal sealed class OnTriggerEnterGenerator : GenericGenerator<WaitForSeconds>
	{
		[Serializable]
		internal sealed class OnTriggerEnterEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			internal Collider other;

			internal LiftLevel3 Owner;

			public OnTriggerEnterEnumerator(Collider other, LiftLevel3 owner)
			{
				this.other = other;
				this.Owner = owner;
			}

			/// <summary>
			/// State 0 is the first step after a trigger contact, and state 2 is the resume after
			/// the door wait. A non-player collider skips the branch and reaches YieldDefault(1)
			/// without opening anything.
			/// </summary>
			public override bool MoveNext()
			{
				switch (this._state)
				{
					case 0:
						if (this.other.collider.tag == "Player")
						{
							// The collider on thisObject goes off before the wait, so it takes no
							// further trigger contacts while the door is opening.
							this.Owner.thisObject.collider.enabled = false;
							this.Owner.audioEnter.audio.clip = this.Owner.pickSound;
							this.Owner.audioEnter.Play();
							this.Owner.Lift.animation.clip = this.Owner.DoorOpen;
							this.Owner.Lift.animation.Play();
							this.Owner.GlasON.active = true;
							// Yield stores state 2 and hands Unity a wait equal to the door clip's
							// length, so glas runs when the door animation has finished.
							return this.Yield(2, new WaitForSeconds(this.Owner.DoorOpen.length));
						}
						break;
					case 2:
						this.Owner.glas();
						break;
				}
				return this.YieldDefault(1);
			}
		}

		internal Collider other;

		internal LiftLevel3 Owner;

		public OnTriggerEnterGenerator(Collider other, LiftLevel3 owner)
		{
			this.other = other;
			this.Owner = owner;
		}

		/// <summary>
		/// Each call returns a new enumerator that starts at state 0 with the captured collider and
		/// owner.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new LiftLevel3.OnTriggerEnterGenerator.OnTriggerEnterEnumerator(this.other, this.Owner);
		}
	}

	public virtual void glas()
	{
		// GlasON was shown when the sequence started and is hidden here, just before thisObject is
		// destroyed.
		GlasON.active = false;
		Destroy(thisObject);
	}
}

[Serializable]
public class QestKey : MonoBehaviour
{
	public GameObject Door;

	public AudioSource Saund;

	public GameObject Key;

	public AnimationClip DoorOpen;

	public AudioClip openSound;

	public AudioClip closeSound;

	public GameObject KluchOFF;

	public GameObject Kluch;

	/// <summary>
	/// Shared by all instances and changed by picapKey and picapKey2. The initial value of 1 is
	/// replaced by 0 in every QestKey Start, and a QestKey that starts after a pickup also clears
	/// that pickup.
	/// </summary>
	[NonSerialized]
	public static int mainCount = 1;

	public virtual void Start()
	{
		mainCount = 0;
	}

	public virtual void proverka()
	{
		// The door opens only when exactly one key has been counted. With 0, or with 2 after both
		// pickup classes ran, close runs instead.
		if (mainCount == 1)
		{
			StartCoroutine(open());
		}
		else
		{
			close();
		}
	}

	/// <summary>
	/// Plays the locked sound, shows the missing-key marker and makes sure the door object is
	/// active.
	/// </summary>
	public virtual void close()
	{
		Saund.audio.clip = closeSound;
		Saund.audio.PlayOneShot(closeSound, 1);
		KluchOFF.active = true;
		Door.active = true;
	}

	/// <summary>
	/// Hides both key markers, plays the Key animation, waits for its full length, then hides and
	/// destroys the door.
	/// </summary>
	public virtual System.Collections.IEnumerator open()
	{
		KluchOFF.active = false;
		Kluch.active = false;
		Key.active = true;
		Saund.audio.clip = openSound;
		Saund.audio.PlayOneShot(openSound, 1);
		Key.animation.clip = DoorOpen;
		Key.animation.Play();
		yield return new WaitForSeconds(DoorOpen.length);
		Door.active = false;
		Destroy(Door);
	}
}

[Serializable]
public class picapKey : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject Kluch;

	public GameObject KluchOFF;

	public virtual void pickup()
	{
		// The counter goes up before DestroyImmediate removes thisObject, which is gone at once
		// rather than at the end of the frame.
		QestKey.mainCount++;
		KluchOFF.active = false;
		Kluch.active = true;
		DestroyImmediate(thisObject);
	}
}

[Serializable]
public class picapKey2 : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject Kluch;

	public GameObject KluchOFF;

	public GameObject AI;

	public virtual void pickup()
	{
		QestKey.mainCount++;
		KluchOFF.active = false;
		Kluch.active = true;
		// Unlike picapKey, this pickup also switches on the AI object.
		AI.active = true;
		DestroyImmediate(thisObject);
	}
}

[Serializable]
public class RejagOpenDoor : MonoBehaviour
{
	public GameObject Door;

	public AnimationClip DoorOpen;

	public AnimationClip DoorClose;

	public bool dclosed;

	public GameObject thisObjects;

	public AnimationClip RC1;

	public AnimationClip RC2;

	/// <summary>
	/// The door counts as closed at first, so the first opendoor call plays the open animation.
	/// </summary>
	public RejagOpenDoor()
	{
		dclosed = true;
	}

	public virtual void opendoor()
	{
		// dclosed changes only after the animation wait, so a second call during that wait starts
		// the same direction again.
		if (dclosed)
		{
			StartCoroutine(Open());
		}
		else
		{
			StartCoroutine(Close());
		}
	}

	public virtual System.Collections.IEnumerator Open()
	{
		Door.animation.clip = DoorOpen;
		Door.animation.Play();
		yield return new WaitForSeconds(DoorOpen.length);
		dclosed = false;
		// RC1 plays on thisObjects only after the door has finished opening, and RC2 only after it
		// has finished closing.
		thisObjects.animation.clip = RC1;
		thisObjects.animation.Play();
	}

	public virtual System.Collections.IEnumerator Close()
	{
		Door.animation.clip = DoorClose;
		Door.animation.Play();
		yield return new WaitForSeconds(DoorClose.length);
		dclosed = true;
		thisObjects.animation.clip = RC2;
		thisObjects.animation.Play();
	}
}

[Serializable]
public class ResolAND : MonoBehaviour
{
	/// <summary>
	/// Holds a "WxH" string boxed as object. object.Equals falls through to string equality, so the
	/// checks below compare text.
	/// </summary>
	public object Resolution;

	public virtual void Main()
	{
		Resolution = Screen.currentResolution.width + "x" + Screen.currentResolution.height;
		// For example, a 1920x1080 display builds "1920x1080", matches here and switches to
		// 1280x800 full screen at 30 Hz.
		if (object.Equals(Resolution, "1920x1080") || object.Equals(Resolution, "1920x1200") || object.Equals(Resolution, "2560x1440"))
		{
			Screen.SetResolution(1280, 800, true, 30);
		}
		// These are separate ifs, but a string can equal only one listed value, so at most one
		// SetResolution runs. An unlisted resolution leaves the screen unchanged.
		if (object.Equals(Resolution, "1600x1200") || object.Equals(Resolution, "2048x1536"))
		{
			Screen.SetResolution(1400, 1050, true, 30);
		}
		if (object.Equals(Resolution, "1280x800"))
		{
			Screen.SetResolution(1280, 800, true);
		}
		if (object.Equals(Resolution, "1280x768") || object.Equals(Resolution, "1280x720") || object.Equals(Resolution, "1366x768") || object.Equals(Resolution, "1334x750"))
		{
			Screen.SetResolution(1280, 720, true);
		}
		if (object.Equals(Resolution, "1024x600") || object.Equals(Resolution, "1024x768"))
		{
			Screen.SetResolution(1024, 600, true);
		}
		if (object.Equals(Resolution, "960x540") || object.Equals(Resolution, "854x480") || object.Equals(Resolution, "800x480"))
		{
			Screen.SetResolution(800, 480, true);
		}
	}
}

[Serializable]
public class DelayedActivator : MonoBehaviour
{
	public GameObject thisObject1;

	public GameObject thisObject2;

	/// <summary>
	/// thisObject1 appears two seconds after start, and thisObject2 appears 0.4 seconds after that.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(2);
		StartCoroutine(trupe());
	}

	public virtual System.Collections.IEnumerator trupe()
	{
		thisObject1.active = true;
		yield return new WaitForSeconds(0.4f);
		steklo();
	}

	public virtual void steklo()
	{
		thisObject2.active = true;
	}
}

[Serializable]
public class Teleport : MonoBehaviour
{
	public GameObject ss1;

	public GameObject ss2;

	public Transform target;

	public Transform target1;

	public AudioClip pickSound;

	public AudioSource audioEnter;

	public virtual void Update()
	{
	}

	/// <summary>
	/// Runs as a coroutine. Tag "teleport" moves this object to target with ss2 shown, and
	/// "teleport1" moves it to target1 with ss1 shown.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "teleport")
		{
			ss1.active = false;
			ss2.active = true;
			audioEnter.audio.clip = pickSound;
			audioEnter.Play();
			FadeInOut.fadeDir = 1;
			FadeInOut.fadeSpeed = 0.8f;
			// The move happens right after fadeDir is set to 1, and fadeDir goes back to -1 half a
			// second later.
			transform.position = target.position;
			yield return new WaitForSeconds(0.5f);
			FadeInOut.fadeDir = -1;
			FadeInOut.fadeSpeed = 0.8f;
		}
		// Both tags are tested, but a GameObject has one tag, so only one branch runs per contact.
		if (col.gameObject.tag == "teleport1")
		{
			FadeInOut.fadeDir = 1;
			FadeInOut.fadeSpeed = 0.5f;
			ss1.active = true;
			ss2.active = false;
			audioEnter.audio.clip = pickSound;
			audioEnter.Play();
			transform.position = target1.position;
			yield return new WaitForSeconds(0.5f);
			FadeInOut.fadeDir = -1;
			FadeInOut.fadeSpeed = 0.5f;
		}
	}
}

[Serializable]
public class AlmaDead : MonoBehaviour
{
	public GameObject Alma;

	public AnimationClip DoorOpen;

	public AudioSource Sound;

	public AudioClip openSound;

	/// <summary>
	/// Timeline: the clip starts at 10 seconds, the sound at 11.95, the fade at 14.95, and load
	/// starts the MainMenu load at about 16.95.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(10);
		Alma.animation.clip = DoorOpen;
		Alma.animation.Play();
		yield return new WaitForSeconds(1.95f);
		Sound.audio.clip = openSound;
		Sound.audio.PlayOneShot(openSound, 1);
		yield return new WaitForSeconds(3);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		StartCoroutine(load());
	}

	public virtual System.Collections.IEnumerator load()
	{
		yield return new WaitForSeconds(2);
		// Yielding the AsyncOperation holds the coroutine until the level load completes.
		yield return Application.LoadLevelAsync("MainMenu");
	}
}

[Serializable]
public class DeadGame2 : MonoBehaviour
{
	public GameObject dverca;

	public AnimationClip DoorOpen;

	public GameObject LoadGame;

	public virtual System.Collections.IEnumerator Start()
	{
		// LoadGame is shown 15 seconds after start: 10 seconds before the clip and 5 seconds after
		// it starts.
		yield return new WaitForSeconds(10);
		dverca.animation.clip = DoorOpen;
		dverca.animation.Play();
		yield return new WaitForSeconds(5);
		scen1();
	}

	public virtual void scen1()
	{
		LoadGame.active = true;
	}
}

[Serializable]
public class ENDGAME : MonoBehaviour
{
	public GameObject thisObject;

	public GameObject AI;

	public GameObject TV;

	public GameObject TV1;

	public GameObject CAM;

	public GameObject Alma1;

	public GameObject Alma2;

	public GameObject Alma3;

	public GameObject Alma4;

	public GameObject JOY1;

	public GameObject JOY2;

	public GameObject JOY3;

	public GameObject Kniga;

	public AudioClip pickSound;

	public AudioClip pickSound1;

	public AudioClip pickSound2;

	public AudioClip pickSound3;

	public AudioClip pickSound4;

	public AudioSource audioEnter;

	public Camera Camera1;

	public Camera Camera2;

	public Camera Camera3;

	public Camera Camera4;

	/// <summary>
	/// First disables this trigger's collider, the AI, and the JOY1 to JOY3 colliders, and leaves
	/// only Camera1 enabled. It then chains scen1 and scen2, and scen2 picks between the Intro6-1
	/// and endgamelos endings.
	/// </summary>
	public virtual System.Collections.IEnumerator endgame()
	{
		thisObject.collider.enabled = false;
		AI.active = false;
		Camera1.camera.enabled = true;
		Camera2.camera.enabled = false;
		Camera3.camera.enabled = false;
		Camera4.camera.enabled = false;
		JOY3.collider.enabled = false;
		JOY2.collider.enabled = false;
		JOY1.collider.enabled = false;
		CAM.active = true;
		TV.active = false;
		TV1.active = true;
		// The longest pause, 19 seconds, comes before the first fade and the swap from Alma1 to
		// Alma2.
		yield return new WaitForSeconds(19);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		yield return new WaitForSeconds(0.5f);
		Alma1.active = false;
		Alma2.active = true;
		yield return new WaitForSeconds(0.2f);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		StartCoroutine(scen1());
	}

	public virtual System.Collections.IEnumerator scen1()
	{
		yield return new WaitForSeconds(5);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds(0.5f);
		audioEnter.audio.clip = pickSound1;
		audioEnter.Play();
		Alma2.active = false;
		Alma3.active = true;
		yield return new WaitForSeconds(0.2f);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		StartCoroutine(scen2());
	}

	public virtual System.Collections.IEnumerator scen2()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no stored "Kniga" value
		// gets scen3 and the endgamelos level.
		if (PlayerPrefs.GetInt("Kniga") == 1)
		{
			Kniga.active = true;
			yield return new WaitForSeconds(5);
			FadeInOut.fadeDir = 1;
			FadeInOut.fadeSpeed = 0.3f;
			audioEnter.audio.clip = pickSound2;
			audioEnter.Play();
			yield return Application.LoadLevelAsync("Intro6-1");
		}
		else
		{
			StartCoroutine(scen3());
		}
	}

	public virtual System.Collections.IEnumerator scen3()
	{
		// Fades, swaps Alma3 for Alma4, fades back, then fades again after 1.5 seconds while the
		// last sound plays before the level load.
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds(0.5f);
		audioEnter.audio.clip = pickSound3;
		audioEnter.Play();
		Alma3.active = false;
		Alma4.active = true;
		yield return new WaitForSeconds(0.3f);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
		yield return new WaitForSeconds(1.5f);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		audioEnter.audio.clip = pickSound4;
		audioEnter.Play();
		yield return Application.LoadLevelAsync("endgamelos");
	}
}
