/*
 * Mirrors Everyplay's recording state on a record button each frame. It swaps both the button's
 * own sprite and a separate icon sprite between their recording and not-recording versions.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class RecordButtonAnim : MonoBehaviour 
{
    public Sprite buttonRecording;
    public Sprite buttonNotRecording;

    public Sprite iconRecording;
    public Sprite iconNotRecording;

    public Image iconImage;
    private Image buttonImage;
	
	void Awake ()
    {
        // Cached in Awake so Update can use it from the first frame, while iconImage is a public
        // field that must be assigned from outside.
        buttonImage = GetComponent<Image>();
	}

	void Update()
	{
        if(Everyplay.IsRecording() == true)
        {
            iconImage.sprite = iconRecording;
            buttonImage.sprite = buttonRecording;
        }
        else
        {
            iconImage.sprite = iconNotRecording;
            buttonImage.sprite = buttonNotRecording;
        }
	}
}
