/*
 * At start, turns off 2D physics contact between ten pairs of numbered layers, so colliders on
 * those layers pass through each other; this setting is global.
 */
using UnityEngine;

public class IgnoreCollisionScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Physics2D.IgnoreLayerCollision(0, 10);
		Physics2D.IgnoreLayerCollision(8, 9);
		Physics2D.IgnoreLayerCollision(9, 10);
		Physics2D.IgnoreLayerCollision(8, 11);
		Physics2D.IgnoreLayerCollision(8, 12);
		Physics2D.IgnoreLayerCollision(9, 11);
		Physics2D.IgnoreLayerCollision(9, 12);
		Physics2D.IgnoreLayerCollision(10, 11);
		Physics2D.IgnoreLayerCollision(11, 12);
		Physics2D.IgnoreLayerCollision(10, 14);
	}
}
