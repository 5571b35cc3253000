/*
 * Shows a countdown from 6 to 0 on a Text, ticking every 1.2 seconds with a beep that rises in
 * pitch. When the count runs out and retry has not been clicked, it shows the game over screen.
 * Nothing runs on a restarted level.
 */
using UnityEngine;
using UnityEngine.UI;

public class TackledCounterUpdateScript : MonoBehaviour 
{
    public MenuManagerScript menuManagerScript;

    public AudioSource countdown;
    private float pitch;

	void Start()
    {
        // On a restarted level text stays null and no tick is scheduled, so the countdown never
        // appears.
        if(AppSettings.IsLevelRestarted == false)
        {
            pitch = 1f;
            text = GetComponent<Text>();
            InvokeRepeating("UpdateCounter", 0, 1.2f);
        }
	}

	/// <summary>
	/// Ticks display 6, 5 and so on down to 0; after 0 is shown the counter drops to -1, which ends
	/// the countdown.
	/// </summary>
	private int counter = 6;
   	private Text text;

	private void UpdateCounter()
	{
		// Beeps on displayed values 6 to 1 but not 0, with pitch rising 0.1 per beep, from 1.1 on
		// the first to 1.6 on the sixth.
		if(counter > 0 && AppSettings.IsSoundEnabled == true)
        {
            pitch += 0.1f;
            countdown.pitch = pitch;
            countdown.Play();
        }

		text.text = counter.ToString();

		if (counter >= 0) 
		{
			counter--;
		}

		// While retryClicked is true the repeat keeps running; the clamp below returns counter to
		// 0, so each later tick shows 0 and checks again.
		if (counter < 0 && menuManagerScript.retryClicked == false) 
		{
			CancelInvoke();
			menuManagerScript.ShowGameOver();

		}

		if (counter < 0) 
		{
			counter = 0;
		}
	}

	/// <summary>
	/// Stops the repeating tick so a disabled counter cannot call ShowGameOver, and since Start
	/// runs once it is not restarted on re-enable.
	/// </summary>
	private void OnDisable()
	{
		CancelInvoke ();		
	}
}
