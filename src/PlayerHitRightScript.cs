/*
 * Same as the left-hit trigger, but fires HitRight when an Enemy enters while the player runs and
 * is not blinking.
 */
using UnityEngine;

public class PlayerHitRightScript : MonoBehaviour {
	public Animator playerAnimator;

	private void OnTriggerEnter2D(Collider2D target) {
		// A blinking parent Invincibility or a non-run state on layer 0 suppresses the hit.
		if (!transform.GetComponentInParent<Invincibility> ().blinking && IsEnemy(target.tag) && IsRunAnimation()) {
			playerAnimator.SetTrigger ("HitRight");
			SoundManagerScript.GetInstance ().PlayZombieRunby ();
		}
	}

	private static bool IsEnemy(string tag) {
		return tag == "Enemy";
	}

	private bool IsRunAnimation() {
		return playerAnimator.GetCurrentAnimatorStateInfo(0).IsName("PlayerRunAnimation");
	}
}
