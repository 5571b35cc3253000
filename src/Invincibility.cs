/*
 * Flashes the sprite while blinking is set by turning its renderer off and on, and picks sorting
 * orders for it and its shadow child depending on level restart.
 */
using UnityEngine;

public class Invincibility : MonoBehaviour {

	public bool blinking;
	float tempTimer;
	float blinkingSpeed = 0.15f;
	float blinkingDelayTimer;
	float alfa;
	bool isIncreasing;
	SpriteRenderer spriteRenderer;
	bool on=true;

	// Use this for initialization
	void Start () {
		if(AppSettings.IsLevelRestarted)
				GetComponent<Animator>().enabled=false;
		spriteRenderer=GetComponent<SpriteRenderer>();
		if(AppSettings.IsLevelRestarted){
			GetComponent<SpriteRenderer>().sortingOrder=2;
			gameObject.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=0;
		}else{
			GetComponent<SpriteRenderer>().sortingOrder=5;
			gameObject.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=4;
		}
	}

	void Update(){
		if(blinking){
			tempTimer+=Time.deltaTime;
			if(on){
				alfa=1;
			}else{
				alfa=0;
			}

			// Flips state once more than blinkingSpeed seconds pass; alfa was set before the flip,
			// so the change shows a frame later.
			if(on && tempTimer>blinkingSpeed){
				on=false;
				tempTimer=0;
			}else if(!on && tempTimer>blinkingSpeed){
				on=true;
				tempTimer=0;
			}
		}else{
			alfa=1;
		}
		if(alfa==0){
			spriteRenderer.enabled=false;
		}else{
			spriteRenderer.enabled=true;
		}
	}

	/// <summary>
	/// Clearing the flag makes the next Update show the sprite.
	/// </summary>
	public void disableBlinking(){
		blinking = false;
	}

	void OnTriggerExit2D(Collider2D other){
	}
}
