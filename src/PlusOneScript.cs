using UnityEngine;

public class PlusOneScript : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
		// Two seconds after spawn the pop-up destroys itself.
		Destroy (gameObject, 2); 
	}
}
