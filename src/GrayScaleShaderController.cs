/*
 * Fades the shared static saturation and brightness between full color and half-bright grayscale
 * over half a second, driven by static flags that are set elsewhere.
 */
using UnityEngine;

public class GrayScaleShaderController : MonoBehaviour {

	public static bool desaturateBG;
	public static bool saturateBG;

	float desaturateStartTime;
	float timer;
	bool desaturateStartTimeSet;

	public static float saturation = 1f;
	public static float brightness = 1f;

	void Update () {
		if (desaturateBG) {
			DesaturateQuick ();
		} else if (saturateBG) {
			SaturateQuick ();
		} else 
			timer = 0f;
	}

	void DesaturateQuick(){

		if (!desaturateStartTimeSet) {

			desaturateStartTime = Time.realtimeSinceStartup;
			desaturateStartTimeSet = true;
		}

		// Real time ignores timeScale; doubling it makes t reach 1, and saturation 0, after 0.5 s.
		var t = (Time.realtimeSinceStartup - desaturateStartTime) *2 ;
		saturation = Mathf.Lerp (1f, 0f, t);
		brightness = Mathf.Lerp (1f, 0.5f, t);
		if (saturation <= 0.01f) {
			desaturateBG = false;
			desaturateStartTimeSet = false;
		}
	}

	void SaturateQuick(){

		// Scaled time; Update resets timer to 0 whenever neither flag is set, so each fade starts
		// from zero.
		timer += Time.deltaTime;
		saturation = Mathf.Lerp (0f, 1f, timer*2);
		brightness = Mathf.Lerp (0.5f, 1f, timer*2);
		if (saturation >= 0.99f) {
			saturateBG = false;
			saturation = 1f;
		}
	}


}
