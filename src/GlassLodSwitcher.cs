/*
 * Switches among three glass objects by the player's distance, checked every frame while the
 * player is active. Under 50 units all three are hidden, under 35 Glas1 shows, under 14 Glas2
 * shows, and under 6 Glas3 shows. At 50 or more, no call runs and the last state stays.
 */
using System;
using UnityEngine;

[Serializable]
public class GlassLodSwitcher : MonoBehaviour
{
	private bool ScriptOn;

	public Transform player;

	public GameObject Glas1;

	public GameObject Glas2;

	public GameObject Glas3;

	public GlassLodSwitcher()
	{
		ScriptOn = true;
	}

	public virtual void Update()
	{
		if (player.active)
		{
			// These checks are not chained with else, so at close range every matching call runs
			// in order and the last one wins. At 10 units, off, low and medium all run, and medium
			// is what stays.
			if (Vector3.Distance(transform.position, player.position) < 50f)
			{
				off();
			}
			if (Vector3.Distance(transform.position, player.position) < 35f)
			{
				low();
			}
			if (Vector3.Distance(transform.position, player.position) < 14f)
			{
				medium();
			}
			if (Vector3.Distance(transform.position, player.position) < 6f)
			{
				high();
			}
		}
	}

	public virtual void off()
	{
		Glas1.active = false;
		Glas2.active = false;
		Glas3.active = false;
	}

	public virtual void low()
	{
		Glas1.active = true;
		Glas2.active = false;
		Glas3.active = false;
	}

	public virtual void medium()
	{
		Glas1.active = false;
		Glas2.active = true;
		Glas3.active = false;
	}

	public virtual void high()
	{
		Glas1.active = false;
		Glas2.active = false;
		Glas3.active = true;
	}
}
