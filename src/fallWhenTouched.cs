/*
 * Makes a platform drop after a Player touches it. A delay counts down first, then the platform
 * moves down along its own up axis.
 */
using UnityEngine;

[System.Serializable]
public class fallWhenTouched : MonoBehaviour {
	public bool fall;
	public float fallWait;
	public float fallSpeed;
	
	public fallWhenTouched() {
		fallWait = 2f;
		fallSpeed = 20f;
	}
	public virtual void  OnTriggerEnter (Collider other) {
		if ((other.tag == "Player")) {
			fall = true;
		}
	}
	
	public virtual void  Update () {
		// The check runs before the countdown, so falling starts the frame after fallWait drops
		// below zero. For example, a 2-second wait is followed by a fall of 20 units per second.
		if ((fallWait < 0)) {
			transform.position = transform.position - ((transform.up * fallSpeed) * Time.deltaTime);
		}
		if (fall) {
			fallWait -= Time.deltaTime;
		}
	}
	public virtual void  Main () {
	}
}
