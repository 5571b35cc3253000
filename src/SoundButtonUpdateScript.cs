/*
 * The sound-effects counterpart of the music toggle. Each frame it shows the sprite for the stored
 * "sound" preference, and a click flips SFX mute through the sound manager singleton. Start caches
 * the Image.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SoundButtonUpdateScript : MonoBehaviour 
{
    public Sprite muteSFX;
    public Sprite unMuteSFX;

    private Image button;
	
	void Start() 
    {
        button = GetComponent<Image>();
	}

	void Update()
	{
        if(ObscuredPrefs.GetBool("sound") == true)
        {
            button.sprite = unMuteSFX;
        }
        else
        {
            button.sprite = muteSFX;
        }
	}

    public void OnClick()
    {
        // The toggle follows the manager's mutedSFX field, and Update then re-syncs the sprite to
        // the stored preference.
        if(SoundManagerScript.GetInstance().mutedSFX == true)
        {
            SoundManagerScript.GetInstance().UnMuteSFX();
            button.sprite = unMuteSFX;
        }
        else
        {
            SoundManagerScript.GetInstance().MuteSFX();
            button.sprite = muteSFX;
        }
    }
}
