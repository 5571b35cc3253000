/*
 * Declares a MonoBehaviour whose Start and Update are empty, so it does nothing when the game
 * runs.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class UpgradePopUpNameFix : MonoBehaviour 
{
	void Start () 
    {
	    
	}

	void Update () 
    {
	    
	}
}
