/*
 * Shakes the camera by enabling the Animator on the object named CameraShake, then disabling it
 * half a second later.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {


	Animator cameraShake;
	// Use this for initialization
	void Start () {
		cameraShake = GameObject.Find("CameraShake").GetComponent<Animator>();
	}

	public void Shake(){
		cameraShake.enabled = true;
		Invoke ("EndShake", 0.5f);
	}
	
	void EndShake(){
		cameraShake.enabled = false;
	}
}
