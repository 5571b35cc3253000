using UnityEngine;

/// <summary>
/// On an Enemy entering while the player runs and is not blinking, randomly picks a PushRight or
/// SpinRight animation and plays the run-by sound.
/// </summary>
public class PlayerPushSpinRightScript : MonoBehaviour {
	public Animator playerAnimator;
	public Animator opponenetAnimator;

	private void OnTriggerEnter2D(Collider2D target) {
		if (!transform.GetComponentInParent<Invincibility> ().blinking && IsEnemy(target.tag) && IsRunAnimation()) {
			// The integer Range excludes 10, giving 0 to 9; only 6 to 9 exceed 5, so Push fires
			// with 4 in 10 odds and Spin with 6 in 10.
			if (Random.Range (0, 10) > 5) {
				playerAnimator.SetTrigger ("PushRight");
			} else {
				playerAnimator.SetTrigger ("SpinRight");
			}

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
