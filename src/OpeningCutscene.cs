/*
 * Runs an opening cutscene as a chain of coroutines, each starting the next once its waits finish.
 * startrolic plays the AlmaUP and MonstrUP animations. scen1 to scen4 swap the Alma objects and
 * flip the fade by writing the static FadeInOut.fadeDir and fadeSpeed fields, which this chain
 * overwrites at each step. scen4 then plays a sound and loads the "Lite" level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OpeningCutscene : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObject1;
    public GameObject Partic;
    public GameObject Monstr;
    public GameObject Alma;
    public GameObject Alma1;
    public GameObject Alma2;
    public AudioClip pickSound;
    public AudioSource audioEnter;
    public AnimationClip AlmaUP;
    public AnimationClip MonstrUP;
    public virtual void Start()
    {
        StartCoroutine(startrolic());
    }

    public virtual IEnumerator startrolic()
    {
        yield return new WaitForSeconds(4);
        thisObject1.active = true;
        Partic.active = true;
        // Assigning the clip before Play makes the legacy Animation component play AlmaUP instead
        // of its default clip.
        Alma.animation.clip = AlmaUP;
        Alma.animation.Play();
        yield return new WaitForSeconds(2.5f);
        Monstr.animation.clip = MonstrUP;
        Monstr.animation.Play();
        StartCoroutine(scen1a());
    }

    public virtual IEnumerator scen1a()
    {
        yield return new WaitForSeconds(4);
        StartCoroutine(scen1());
    }

    public virtual IEnumerator scen1()
    {
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.3f;
        // Alma and the particles are hidden only after this 2 s wait, while the fade set just
        // above is running.
        yield return new WaitForSeconds(2);
        Alma.active = false;
        Partic.active = false;
        StartCoroutine(scen2());
    }

    public virtual IEnumerator scen2()
    {
        Alma1.active = true;
        // Flips the fade direction set in scen1 while Alma1 is shown, then flips it back after 4
        // s.
        FadeInOut.fadeDir = -1;
        FadeInOut.fadeSpeed = 0.3f;
        yield return new WaitForSeconds(4);
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.3f;
        StartCoroutine(scen3());
    }

    public virtual IEnumerator scen3()
    {
        Alma1.active = false;
        Alma2.active = true;
        yield return new WaitForSeconds(0.5f);
        FadeInOut.fadeDir = -1;
        FadeInOut.fadeSpeed = 0.3f;
        StartCoroutine(scen4());
    }

    public virtual IEnumerator scen4()
    {
        yield return new WaitForSeconds(2);
        audioEnter.audio.clip = pickSound;
        audioEnter.Play();
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.5f;
        yield return new WaitForSeconds(3);
        // Counting every wait in the chain, the level loads 4 + 2.5 + 4 + 2 + 4 + 0.5 + 2 + 3 = 22
        // seconds after Start.
        Application.LoadLevel("Lite");
    }

    public virtual void Main()
    {
    }
}
