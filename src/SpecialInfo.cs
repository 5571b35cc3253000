/*
 * Drives the special-meter animator from SpecialController.SpecialMeter and fires a trigger only
 * when that value changes between frames: 0 maps to Idle, and 1 to 3 map to PickUp1 to PickUp3.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Reflection.Emit;

public class SpecialInfo : MonoBehaviour {

    public Image fill;
    public Animator specialAnimator;

    /// <summary>
    /// -1 differs from every meter value UpdateMeter handles, so the first frame always refreshes
    /// the animator.
    /// </summary>
    int lastMeterCount = -1;

    void Start ()
    {
        specialAnimator.SetTrigger("Idle");
    }
        

	void Update () {

        if (SpecialController.SpecialMeter != lastMeterCount)
        {
            UpdateMeter();
        }

        lastMeterCount = SpecialController.SpecialMeter;
    }

    public void UpdateMeter()
    {
        if (SpecialController.SpecialMeter == 0)
        {
            specialAnimator.SetTrigger("Idle");
        }
        else
        if (SpecialController.SpecialMeter == 1)
        {
            // Clears a pending Idle so it cannot fire after PickUp1.
            specialAnimator.ResetTrigger("Idle");
            specialAnimator.SetTrigger("PickUp1");
        }
        else if (SpecialController.SpecialMeter == 2)
        {
            specialAnimator.SetTrigger("PickUp2");
        }
        else if (SpecialController.SpecialMeter == 3)
        {
            specialAnimator.SetTrigger("PickUp3");
        }
    }
}
