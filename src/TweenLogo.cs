using UnityEngine;
using UnityEngine.UI;

public class TweenLogo : MonoBehaviour {
	RectTransform rectTransform;

	public TweenLogo () {
	}

	// Use this for initialization
	void Start () {
		rectTransform = GetComponent<RectTransform> ();

		// The logo starts at zero scale and springs to full size in 0.5s after a 0.1s delay, only
		// once, in Start.
		rectTransform.localScale = Vector3.zero;
		LeanTween.scale (rectTransform, Vector3.one, 0.5f).setEase (LeanTweenType.easeSpring).setDelay (0.1f);
	}

	void OnLevelWasLoaded()
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
