/*
 * Moves an object around a closed loop of six waypoint objects. Each frame it steers toward its
 * current target, and touching a waypoint trigger advances the target to the next one. Touching a
 * Block trigger plays a jump that blends back into walking.
 */
using UnityEngine;

[System.Serializable]
public class crab : MonoBehaviour {
	public GameObject wp1;
	public GameObject wp2;
	public GameObject wp3;
	public GameObject wp4;
	public GameObject wp5;
	public GameObject wp6;
	public float moveSpeed;
	public float rotationSpeed;
	public int mode;
	public GameObject target;
	
	public crab() {
		moveSpeed = 5f;
		rotationSpeed = 3f;
		mode = 1;
	}
	public virtual void  Start () {
	}
	
	public virtual void  Update () {
		// Turns only part of the way toward the target each frame, so the path curves. The target
		// must be assigned before the first Update.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), rotationSpeed * Time.deltaTime);
		transform.position = transform.position + ((transform.forward * moveSpeed) * Time.deltaTime);
	}
	
	public virtual void  OnTriggerEnter (Collider other) {
		if ((other.tag == "Block")) {
			animation.CrossFadeQueued("jump", 0.3f, QueueMode.PlayNow);
			animation.CrossFadeQueued("walk", 0.3f, QueueMode.CompleteOthers);
		}
		// Touching wp6 leads back to wp1, so the route repeats. Touching any other collider keeps
		// the current target.
		if (other.gameObject == wp1) {
			target = wp2;
		}
		else if (other.gameObject == wp2) {
			target = wp3;
		}
		else if (other.gameObject == wp3) {
			target = wp4;
		}
		else if (other.gameObject == wp4) {
			target = wp5;
		}
		else if (other.gameObject == wp5) {
			target = wp6;
		}
		else if (other.gameObject == wp6) {
			target = wp1;
		}
	}
	public virtual void  Main () {
	}
}
