/*
 * Plays target's default animation whenever a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class triggerAnimation : MonoBehaviour
{

	public GameObject target;

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
		target.animation.Play ();
		}
	}
}
