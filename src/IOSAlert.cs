/*
 * A MonoBehaviour component with no fields or methods beyond an empty constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms;
using ArabicSupport;

public class IOSAlert : MonoBehaviour {
	public IOSAlert () {
	}
}
