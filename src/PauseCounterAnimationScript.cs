/*
 * Animates a pause countdown by changing this Image's fill amount and scaling its parent transform
 * in coroutines. Backward drains the fill from 1 toward 0 while growing the parent toward
 * TargetMaxScale, and forward refills it to 1 while shrinking the parent back to unit scale. Start
 * derives the tick length and scale increment, the static instance set in Awake gives other code
 * access, and IsPauseEnded reports an empty fill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PauseCounterAnimationScript : MonoBehaviour {
    private static PauseCounterAnimationScript instance;

    private Image img;

    private float step;
    private float scaleStep;

    private bool animateForeward;
    private bool animateBackward;

    private Transform counterTransform;

    public float StepCount = 25f;
    public float AnimationTime = 5f;

    public float TargetMaxScale = 1.3f;

    private float currentTime = 5f;
    private float currentBarPosition = 1f;

    void Awake() {
        instance = this;
        img = GetComponent<Image>();
        // The pulsing scale is applied to the parent, so this component needs a parent object.
        counterTransform = gameObject.transform.parent.gameObject.transform;
    }

    void Start() {
        // With defaults, step = 5/25 = 0.2 s and scaleStep = 0.3/25 = 0.012.
        step = AnimationTime / StepCount;
        scaleStep = (TargetMaxScale - 1) / StepCount;

        currentTime = AnimationTime;
    }

    private IEnumerator AnimateForeward() { 
        while(animateForeward) {
            currentTime += step;
            // 1/(AnimationTime/step) equals 1/StepCount, so 0.04 per tick with defaults.
            currentBarPosition += 1f / (AnimationTime / step);
            img.fillAmount = currentBarPosition;
            counterTransform.localScale = new Vector3(counterTransform.localScale.x -scaleStep, counterTransform.localScale.y -scaleStep, 1f);

            if(currentBarPosition >= 1f) {
                currentBarPosition = 1f;
                counterTransform.localScale = Vector3.one;
                break;
            }
            
            yield return new WaitForSeconds(step);
        }
    }

    private IEnumerator AnimateBackward() { 
        while(animateBackward) {
            currentTime -= step;
            currentBarPosition -= 1f / (AnimationTime / step);
            img.fillAmount = currentBarPosition;
            counterTransform.localScale = new Vector3(counterTransform.localScale.x +scaleStep, counterTransform.localScale.y +scaleStep, 1f);

            if(currentBarPosition <= 0f) {
                currentBarPosition = 0f;
                counterTransform.localScale = new Vector3(TargetMaxScale, TargetMaxScale, 1f);
                break;
            }

            // Draining ticks four times faster than refilling: about 1.25 s against 5 s with
            // defaults.
            yield return new WaitForSeconds(step/4);
        }
    }

    public static PauseCounterAnimationScript GetInstance() {
        return instance;
    }

    public void AnimatePauseForward() {
        animateForeward = true;
        // Started by name so StopAnimating can stop it by the same name.
        StartCoroutine("AnimateForeward");
    }

    public void AnimatePauseBackward() {
        animateBackward = true;
        StartCoroutine("AnimateBackward");
    }

    public void StopAnimating() {
        animateForeward = false;
        animateBackward = false;

        StopCoroutine("AnimateForeward");
        StopCoroutine("AnimateBackward");
    }

    public bool IsPauseEnded() {
        return img.fillAmount <= 0f;
    }
}
