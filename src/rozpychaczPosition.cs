using UnityEngine;

public class rozpychaczPosition : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Pins this object to its parent's origin every frame.
		gameObject.transform.localPosition = Vector3.zero;
	
	}
}
