/*
 * On hitting a Plane, spawns an explosion one unit above this object and plays the camera object's
 * idle animation. It also adds fire when this object's grandparent is named fallingAsteroidPrefab.
 */
using UnityEngine;

[System.Serializable]
public class fallingIcicleExplosion : MonoBehaviour {
	public GameObject explosion;
	public GameObject explosionFire;
	public Vector3 offset;
	public GameObject cam;
	
	public fallingIcicleExplosion() {
		offset = new Vector3(0, 1, 0);
	}
	public virtual void  OnTriggerEnter (Collider other) {
		if ((other.tag == "Plane")) {
			Instantiate(explosion, transform.position + offset, transform.rotation);
			// Needs a parent that itself has a parent. cam must be set, by Main or in the
			// Inspector, before a hit occurs.
			if ((gameObject.transform.parent.parent.name == "fallingAsteroidPrefab")) {
				Instantiate(explosionFire, transform.position + offset, transform.rotation);
			}
			cam.animation.Play("idle");
		}
	}
	
	public virtual void  Main () {
		cam = GameObject.Find("cameraShake");
	}
}
