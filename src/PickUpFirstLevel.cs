using UnityEngine;

public class PickUpFirstLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Places the pickup at a random x between -5 and 5; y and z are kept.
		float random = Random.Range (-5f, 5f);


		transform.position = new Vector3(random, transform.position.y, transform.position.z);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
