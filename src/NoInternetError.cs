/*
 * Shows or hides two assigned no-internet pop-up objects together, so both end up in the same
 * active state after either call.
 */
using UnityEngine;

public class NoInternetError : MonoBehaviour {
	public GameObject internetErrorPopUp;
	public GameObject internetErrorPopUpGameOver;

	public NoInternetError () {
	}

	void Start () {
	}
	
	void Update () {
	}

	public void ShowError() {
		internetErrorPopUp.SetActive (true);
		internetErrorPopUpGameOver.SetActive (true);
	}

	public void HideError() {
		internetErrorPopUp.SetActive (false);
		internetErrorPopUpGameOver.SetActive (false);
	}
}
