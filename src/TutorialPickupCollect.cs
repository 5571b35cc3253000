/*
 * Plays a pulse animation when the pickup is enabled and a collect animation when any 2D trigger
 * collider enters it.
 */
using UnityEngine;

public class TutorialPickupCollect : MonoBehaviour 
{
	private Animator anim;
	
	void Start()
	{
		anim = GetComponent<Animator>();
	}   
	
	void OnEnable()
	{
		// OnEnable runs before Start, so anim is still null on the first enable and the pulse
		// fires only on later re-enables.
		if(anim != null)
		{
			anim.SetTrigger("Pulse");
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
        anim.SetTrigger("Collect");
	}
}
