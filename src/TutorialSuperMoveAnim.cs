/*
 * Repeats a tutorial animation trigger on the player's Animator until the game starts. One second
 * after enabling it fetches the Animator, waits 4.556 seconds, then fires the trigger every 9.42
 * seconds, and resets the trigger once the game has started.
 */
using UnityEngine;

public class TutorialSuperMoveAnim : MonoBehaviour 
{	
    private Animator playerAnimator;

	void OnEnable()
	{
		// Dropping pending calls means re-enabling restarts the sequence rather than stacking a
		// second timer chain.
		CancelInvoke();
		Invoke("SetPlayer", 1f);
	}

	void OnDisable () 
    {
		
	}

    private void SetPlayer()
    {
        // With no player object yet the chain stops here and is not retried until the component is
        // enabled again.
        if(AppSettings.PlayerObject != null)
        {
            playerAnimator = AppSettings.PlayerObject.GetComponent<Animator>();
            Invoke("PlayTutorialAnim", 4.556f);
        }
	}

    private void PlayTutorialAnim()
    {
        // Clears any other pending call before this one reschedules itself.
        CancelInvoke();

        if (AppSettings.IsGameStarted == false)
        {
            playerAnimator.SetTrigger("Tutorial");
            
			Invoke("PlayTutorialAnim", 9.42f);
        }
        else
        {
            playerAnimator.ResetTrigger("Tutorial");
        }
    }
}
