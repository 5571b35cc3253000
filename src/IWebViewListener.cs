/*
 * Declares a listener interface that is notified with a string when a web view page starts loading
 * and when it finishes.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.Time;

public interface IWebViewListener
{
	void onPageStarted( string s );
	void onPageFinished( string s );
}
