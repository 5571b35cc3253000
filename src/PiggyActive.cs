/*
 * Keeps the piggy object active only while this component is enabled, and plays a shake sound
 * every two seconds while piggy is active.
 */
using UnityEngine;

public class PiggyActive : MonoBehaviour {
    public GameObject piggy;
    /// <summary>
    /// Starting at 0.27 makes the first sound come about 1.73 s in.
    /// </summary>
    private float piggyShakeTimer = 0.27f;
    private float piggyShakeTime = 2f;

    void Update() {
        if(piggy.activeSelf) {
            piggyShakeTimer += Time.deltaTime;
            if(piggyShakeTimer >= piggyShakeTime) {
                SoundManagerScript.GetInstance().PlayPiggyShake();
                piggyShakeTimer = 0f;
            }
        }
    }

    void OnEnable() {
        piggy.SetActive(true);
    }

    void OnDisable() {
        piggy.SetActive(false);
    }
}
