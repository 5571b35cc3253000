using UnityEngine;
using UnityEngine.UI;

public class ShareIconPlatform : MonoBehaviour
{

	Image icon;
	public Sprite iconAndroid;
	public Sprite iconIOS;
	// Use this for initialization
	void Awake ()
	{
		icon = GetComponent<Image>();


	}

	void OnEnable() {
		#if UNITY_ANDROID
		icon.sprite = iconAndroid;
		icon.SetNativeSize();
		#endif

		#if UNITY_IOS
		icon.sprite = iconIOS;
		#endif
	}

}
