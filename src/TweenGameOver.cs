/*
 * Replays an entrance animation with LeanTween each time this object is enabled. The two share
 * flags, fbFlag, tweetFlag and cherryPick are placed 150 units to the right and slide back to x 0
 * at their own heights. They start 0.15 seconds apart, from 0.3 to 0.75 seconds, and the two share
 * flags move together. The score panel grows from zero scale, and the helmet springs in 0.2
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TweenGameOver : MonoBehaviour {
	public RectTransform scorePanel;
	public RectTransform imageHelmet;
	public RectTransform skinButton;
	public RectTransform leaderboardButtonAndroid;
	public RectTransform leaderboardButtonIOS;
	public RectTransform playButton;
	public RectTransform removeAds;
	public RectTransform fbFlag;
	public RectTransform tweetFlag;
	public RectTransform shareFlagAndroid;
	public RectTransform shareFlagIOS;
	public RectTransform cherryPick;

	public TweenGameOver ()
	{
	}

	void OnEnable ()
	{
		// Each start position is set before its tween, so every re-enable replays from the same
		// offset.
		shareFlagIOS.anchoredPosition = new Vector3(150, -58, 0);
		LeanTween.move (shareFlagIOS, new Vector3 (0, -58, 0), 0.5f).setEase(LeanTweenType.easeInOutSine).setDelay(0.3f);

		shareFlagAndroid.anchoredPosition = new Vector3(150, -58, 0);
		LeanTween.move (shareFlagAndroid, new Vector3 (0, -58, 0), 0.5f).setEase(LeanTweenType.easeInOutSine).setDelay(0.3f);

		fbFlag.anchoredPosition = new Vector3(150, -188, 0);
		LeanTween.move (fbFlag, new Vector3 (0, -188, 0), 0.5f).setEase(LeanTweenType.easeInOutSine).setDelay(0.45f);

		tweetFlag.anchoredPosition = new Vector3(150, -318, 0);
		LeanTween.move (tweetFlag, new Vector3 (0, -318, 0), 0.5f).setEase(LeanTweenType.easeInOutSine).setDelay(0.6f);

		cherryPick.anchoredPosition = new Vector3(150, -448, 0);
		LeanTween.move (cherryPick, new Vector3 (0, -448, 0), 0.5f).setEase(LeanTweenType.easeInOutSine).setDelay(0.75f);

		scorePanel.localScale = Vector3.zero;
		LeanTween.scale (scorePanel, Vector3.one, 0.3f).setEase(LeanTweenType.easeInSine);

		imageHelmet.localScale = Vector3.zero;
		LeanTween.scale (imageHelmet, Vector3.one, 0.5f).setDelay(0.2f).setEase(LeanTweenType.easeSpring);
	}

	void Update ()
	{
	}
}
