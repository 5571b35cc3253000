/*
 * Shows and hides one assigned pop-up object through two public methods and keeps no other state.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class RestorePopUp : MonoBehaviour {
	public GameObject popUp;

	public RestorePopUp () {
	}

	void Start () {
	}
	
	void Update () {
	}

	public void ShowPopUp ()
	{
		popUp.SetActive (true);
	}

	public void HidePopUp() {
		popUp.SetActive (false);
	}
}
