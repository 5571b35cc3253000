/*
 * Reacts to an Enemy-tagged collider entering this trigger by firing the player's HitLeft
 * animation and the zombie run-by sound.
 */
using UnityEngine;

public class PlayerHitLeftScript : MonoBehaviour {
	public Animator playerAnimator;

	private void OnTriggerEnter2D(Collider2D target) {
		// Ignored while the parent Invincibility is blinking or the player is not running.
		if (!transform.GetComponentInParent<Invincibility> ().blinking && IsEnemy(target.tag) && IsRunAnimation()) {
			playerAnimator.SetTrigger ("HitLeft");
			SoundManagerScript.GetInstance ().PlayZombieRunby ();
		}
	}

	private static bool IsEnemy(string tag) {
		return tag == "Enemy";
	}

	private bool IsRunAnimation() {
		// Only layer 0 is checked.
		return playerAnimator.GetCurrentAnimatorStateInfo(0).IsName("PlayerRunAnimation");
	}
}
