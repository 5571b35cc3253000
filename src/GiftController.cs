/*
 * Runs a gift screen: each time it is enabled it picks a reward skin index and a random box color,
 * then shows the closed view. RandomizeReward bases the choice on the saved count of opened gifts.
 * OpenGift reads the same rewardID to charge 500 coins, unlock the skin and fill in the name,
 * special move and image. SelectCharacter passes that index to the spawner, so OnEnable must run
 * first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GiftController : MonoBehaviour {	

	public PlayerSpawnerScript playerSpawnerScript;

	public Text specialMoveName;
	public Text characterName;
	public Image rewardImage;


	public int currentCharacter;
	public GameObject ClosedUI;
	public GameObject OpenUI;

	public GameObject gift;
	public Image giftBox;
	public Image giftBand;
	public Image giftTop;

	public Color[] giftBoxColors;
	public Color[] giftBandColors;
	public Color[] giftTopColors;


	public Sprite[] characterReward;

	private List<int> allSkins;

	private int rewardID;

	/// <summary>
	/// Indexed by rewardID, in step with specials and characterReward; a \n splits the name onto
	/// two lines of the Text.
	/// </summary>
	private string[] names = {
		"DELIVERY GUY",
		"MOSHI\nMOSHI",
		"BRAVE\nAMAZON",
		"THE COMMANDO",
		"ONE-TWO DASH",
		"THE OUTLAW",
		"CPG-21A",
		"TOUCHDOWN\nHERO",
		"JACK WU",
		"80'S THUG",
		"MAIL MAN",
		"BALLER",
		"SPACE\nDWELLER",
		"ADVENTURE\nGIRL",
		"DR. TOMB",
		"SUPER HERO",
		"DRIVER",
		"HAKA FAKA",
		"BUSH MAN",
		"MR. FURY",
		"JOGGING\nLARRY",
		"HUNTER",
		"SMILEY",
		"RIGHTEOUS\nMAN",
		"MR. SAFETY OFF",
		"ANONYMOUS",
		"BLACKBEARD",
		"GOLDIE\nROCKS",
		"FREE HUGS",
		"CANADIAN\nRANGER",
		"THE RANGER"
	}; 

	private string[] specials = {
		"XXXXXXXX",
		"ASSASSIN STINGER",
		"AMAZON BLAST",
		"AAARRRGGGHH!",
		"ONE-TWO DASH",
		"DUEL ENDER",
		"SHOTGUN BLAST",
		"FOOTBALL RAM",
		"DRAGON STORM",
		"DEMOLISHER",
		"MUST DELIVER",
		"HEART BREAKER",
		"SPACE DASH",
		"SWEEPER KICK",
		"WHIP SLASH",
		"UP, UP AND AWAY!",
		"HEADHUNTER",
		"POWER SPIN",
		"GHOST WARRIOR",
		"FURY SMASH",
		"DIVE BOMB",
		"SNAKE BITE",
		"RUSTY KNIFER",
		"VENGENCE LAYER",
		"ZOMBIE EXECUTIONER",
		"JUSTICE FOR ALL",
		"SEVEN SEA'S SLICER",
		"GOLDEN HOOKS",
		"WANNA PET HIM?",
		"MAPLE SYRUP SLASH",
		"ROUNDHOUSE"
	}; 



	// Use this for initialization
	void Start () {



	}

	void OnEnable(){
		allSkins = new List<int>();
		FillSkinsLists ();
		RandomizeReward ();
		RandomizeGiftColor ();

		currentCharacter = AppSettings.ActualPlayerSkin;
		ClosedUI.SetActive (true);
		OpenUI.SetActive (false);

	
	}

	void FillSkinsLists(){

		// Holds indices 0 to 18, so allSkins[i] equals i and the saved unlock key for a reward
		// matches rewardID.ToString().
		for(int i = 0; i < 19; i++){

			allSkins.Add (i);
		}
	}

	void RandomizeGiftColor(){

		// One index drives all three arrays, so the band and top arrays need at least as many
		// entries as the box array.
		int randomColor = UnityEngine.Random.Range (0, giftBoxColors.Length);

		giftBox.color = giftBoxColors [randomColor];
		giftBand.color = giftBandColors [randomColor];
		giftTop.color = giftTopColors [randomColor];
	}

	void RandomizeReward(){

		bool tryNew = false;
	
		int n = ObscuredPrefs.GetInt ("giftsOpenned");

		// The first gift ever opened always gives index 15.
		if (n == 0) {
			rewardID = 15;
			return;
		} else if (n <= 3) {
			

			// For the second to fourth gifts, keep rolling until the unlock key for the index is
			// not set true.
			while (tryNew == false) {
				rewardID = UnityEngine.Random.Range (0, allSkins.Count);  //random number in range
				// Range excludes Count, so it returns 0 to 18; a roll of 0 becomes 18, which keeps
				// results in 1 to 18.
				if (rewardID == 0) 
					rewardID = allSkins.Count - 1;

				if (ObscuredPrefs.GetBool (rewardID.ToString ())) {
					
					tryNew = false;
				} else {
					

					tryNew = true;
				}
					

			}
		} else {
			rewardID = UnityEngine.Random.Range (0, allSkins.Count);  //random number in range
			if (rewardID == 0) 
				rewardID = allSkins.Count - 1;
		}
			
					

		Debug.Log ("RANDOMIZED REWARD:  " + allSkins[rewardID]);

	}

	public void OpenGift(){

		gift.SetActive (false);
		ClosedUI.SetActive (false);
		OpenUI.SetActive (true);
	
		Debug.Log ("OPEN GIFT");


		// The updated gift count decides how RandomizeReward picks the reward the next time the
		// screen is enabled.
		ObscuredPrefs.SetInt ("coins", ObscuredPrefs.GetInt ("coins") - 500);
		ObscuredPrefs.SetInt ("giftsOpenned", ObscuredPrefs.GetInt ("giftsOpenned") + 1);

		if(!ObscuredPrefs.GetBool(allSkins[rewardID].ToString())){

			Debug.Log("new skin, yay!");
		}
		else
			Debug.Log("old skin, yay!");

	
			ObscuredPrefs.SetBool ( allSkins[rewardID].ToString(), true);
	
		Debug.Log ("unlocking character ID: " + rewardID);

		// Example: rewardID 15 shows SUPER HERO and UP, UP AND AWAY!
		rewardImage.sprite = characterReward[rewardID];
		characterName.text = names[rewardID];
		specialMoveName.text = specials [rewardID];
	

	}

	public void SelectCharacter(){

		playerSpawnerScript.SelectSkin (rewardID);

	}
}
