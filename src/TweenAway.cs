/*
 * Deactivates its own GameObject half a second after TweenPanelAway runs; it moves nothing itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class TweenAway : MonoBehaviour {

	public TweenAway ()
	{
	}

	void Start ()
	{
	}
	
	void Update ()
	{
	}

	void TweenPanelAway()
	{
		Invoke ("DisableRestartScreen", 0.5f);
	}

	void DisableRestartScreen()
	{
		gameObject.SetActive (false);
	}
}
