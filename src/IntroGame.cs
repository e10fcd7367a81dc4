/*
 * Plays a timed slide show. Unity runs Start as a coroutine: it shows slide 1 after a short wait,
 * then starts PlaySlides. PlaySlides turns each slide off and the next one on after a fixed wait.
 * FinishIntro then shows slide 6 and CubLoad.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IntroGame : MonoBehaviour
{
    public GameObject SlideObject1;
    public GameObject SlideObject2;
    public GameObject SlideObject3;
    public GameObject SlideObject4;
    public GameObject SlideObject5;
    public GameObject SlideObject6;
    public GameObject CubLoad;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        SlideObject1.active = true;
        yield return new WaitForSeconds(15);
        StartCoroutine(PlaySlides());
    }

    public virtual IEnumerator PlaySlides()
    {
        SlideObject1.active = false;
        SlideObject2.active = true;
        yield return new WaitForSeconds(33);
        SlideObject2.active = false;
        SlideObject3.active = true;
        yield return new WaitForSeconds(22);
        SlideObject3.active = false;
        SlideObject4.active = true;
        yield return new WaitForSeconds(24);
        SlideObject4.active = false;
        SlideObject5.active = true;
        yield return new WaitForSeconds(5);

        // From scene start, CubLoad appears after 2 + 15 + 33 + 22 + 24 + 5 = 101 seconds.
        FinishIntro();
    }

    public virtual void FinishIntro()
    {
        SlideObject5.active = false;
        SlideObject6.active = true;
        CubLoad.active = true;
    }

    public virtual void Main()
    {
    }
}
