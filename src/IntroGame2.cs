/*
 * Shows a timed chain of slides. Unity runs Start as a coroutine: it waits, shows slide 1, then
 * starts PlaySlides. PlaySlides swaps slides 2 to 5 in turn after fixed waits. FinishIntro then
 * hides slide 5 and turns on slide 6 and CubLoad.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IntroGame2 : MonoBehaviour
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
        yield return new WaitForSeconds(19);
        StartCoroutine(PlaySlides());
    }

    public virtual IEnumerator PlaySlides()
    {
        SlideObject1.active = false;
        SlideObject2.active = true;
        yield return new WaitForSeconds(32.5f);
        SlideObject2.active = false;
        SlideObject3.active = true;
        yield return new WaitForSeconds(20);
        SlideObject3.active = false;
        SlideObject4.active = true;
        yield return new WaitForSeconds(30);
        SlideObject4.active = false;
        SlideObject5.active = true;
        yield return new WaitForSeconds(5);

        // From scene start, CubLoad appears after 2 + 19 + 32.5 + 20 + 30 + 5 = 108.5 seconds.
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
