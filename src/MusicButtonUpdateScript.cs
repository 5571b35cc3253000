/*
 * Keeps a music toggle button's sprite in step with the stored music preference, and toggles music
 * mute through the sound manager singleton on click. Start caches the Image that both Update and
 * OnClick use.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class MusicButtonUpdateScript : MonoBehaviour 
{
    public Sprite muteMusic;
    public Sprite unMuteMusic;

    private Image button;
	
	void Start()
    {
        button = GetComponent<Image>();
	}

	void Update()
	{
        // Polled every frame, so the sprite follows the stored "music" flag even when it is
        // changed elsewhere, and it overrides whatever OnClick set on the next frame.
        if (ObscuredPrefs.GetBool("music") == true)
        {
            button.sprite = unMuteMusic;
        }
        else
        {
            button.sprite = muteMusic;
        }
	}

    public void OnClick()
    {
        // The branch is chosen by the sound manager's mutedMusic field, not by the preference that
        // Update reads.
        if(SoundManagerScript.GetInstance().mutedMusic == true)
        {
            Debug.Log("click mute music");
            SoundManagerScript.GetInstance().UnMuteMusic();
            button.sprite = unMuteMusic;
        }
        else
        {
            Debug.Log("click unmute music");
            SoundManagerScript.GetInstance().MuteMusic();
            button.sprite = muteMusic;
        }
    }
}
