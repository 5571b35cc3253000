/*
 * Runs a retry countdown on a UI text, ticking every 0.667 seconds with a rising-pitch beep on
 * counts 3 to 1 when sound is on, then sets AppSettings.RetryStart, hides the retry canvas and
 * stops ticking.
 */
using UnityEngine;
using UnityEngine.UI;


public class RestartCounter : MonoBehaviour {
	
	private int counter = 5;
	private AudioSource countdown;
	
	private Text text;
	private bool stopCounting = false;
	public GameObject retryAfterCanvas;
	// Use this for initialization
	void Start () {
		AppSettings.IsRetryMenu=false;
		AppSettings.RetrySetup = true;
		CancelInvoke();
		text = GetComponent<Text>();
		countdown = GetComponent<AudioSource>();
		InvokeRepeating("UpdateCounter", 0.0f, 0.667f);

		
	}
	
	void UpdateCounter () {


		if (!stopCounting) {
			
			if (counter>0 && counter<4 && AppSettings.IsSoundEnabled) {
				countdown.pitch += 0.25f;
				countdown.Play();

			}
			// Starting from 5, the first three ticks all show "3", then 2, 1 and 0; the tick that
			// shows 0 drops the counter below zero and ends the countdown.
			if (counter>3) {
				text.text = "3";
			}
			else {text.text = counter.ToString();}
			if (counter>=0) {counter--;}
			if (counter<0) {
				AppSettings.RetryStart = true;
				Debug.Log ("restart = true");
				counter=0;
				DisableRestartScreen();



			}
		}
	}
	void DisableRestartScreen() {
		
		retryAfterCanvas.SetActive(false);
		stopCounting = true;

	}
}
