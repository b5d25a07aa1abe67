/*
 * Spawns the particle prefab at a Player's position and rotation each time a Player enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class explosion : MonoBehaviour {
	public GameObject particle;
	
	public explosion() {
	}
	public virtual void  OnTriggerEnter (Collider other) {
		if ((other.tag == "Player")) {
			Instantiate(particle, other.transform.position, other.transform.rotation);
		}
	}
	public virtual void  Main () {
	}
}
