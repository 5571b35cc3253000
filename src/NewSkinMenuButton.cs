/*
 * Shows the newSprite marker when the obscured preference "newSkin" holds a positive value, and
 * hides it otherwise.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class NewSkinMenuButton : MonoBehaviour {
	public GameObject newSprite;

	public NewSkinMenuButton () {
	}

	void Start(){
		// Runs the check once, 0.2 seconds after Start.
		Invoke ("CheckSkins", 0.2f);
	}

	void CheckSkins(){
		if (ObscuredPrefs.GetInt ("newSkin") > 0){
			newSprite.SetActive (true);
		} else {
			newSprite.SetActive (false);
		}
	}

	void Update () {
	}

}
