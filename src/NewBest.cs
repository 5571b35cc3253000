/*
 * Keeps the Animator off from Start until SetNewBest turns it on to play the animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewBest : MonoBehaviour {

	Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		anim.enabled = false;

	}

	public void SetNewBest(){
		Debug.Log ("setting new best");
		anim.enabled = true;
	}

}
