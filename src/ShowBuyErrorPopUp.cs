/*
 * Shows or hides an assigned error object on request, and hides it in Start so it begins inactive.
 */
using UnityEngine;

public class ShowBuyErrorPopUp : MonoBehaviour {
	public GameObject errorObject;

	public ShowBuyErrorPopUp () {
	}

	public void ShowError()
	{
		errorObject.SetActive (true);
	}

	public void HideError()
	{
		errorObject.SetActive (false);
	}

	void Start () {
		HideError ();
	}
	
	void Update () {
	}
}
