using UnityEngine;

public class ZombieStartController : MonoBehaviour {

    public Transform player;

    // Use this for initialization
    void Start ()
    {
    }
    
    // Update is called once per frame
    void Update () {

        // Player is looked up until it exists, since it may spawn after this object.
        if (player == null && AppSettings.PlayerObject != null)
        {
            player = AppSettings.PlayerObject.transform;
        }
    }

	void FixedUpdate () {		

		// Does nothing until a player reference is set.
		if (!player) {
            return;
		}
    }
}
