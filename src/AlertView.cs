/*
 * Declares an ad video zone type enumeration and a listener interface whose implementers receive
 * the string passed with positive and negative alert button clicks.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.Time;

public enum ADCVideoZoneType
{
	None          = 0,
	Interstitial  = 1,     
	V4VC          = 2    
}

public interface IAlertViewListener
{
	void onAlertButtonClicked( String s );
	void onAlertNegativeButtonClicked(String s);
}
