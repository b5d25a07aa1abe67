/*
 * Runs a pickup that follows the player and explodes once it is carried into a boss trigger,
 * possibly destroying a snake boss. A string field holds its state: "false" until a Player touches
 * it, "true" while homing on that player, and "boss" after it reaches a Boss Trigger while
 * carried. In both moving states it turns partway toward its target and moves along its facing. In
 * the boss state it also counts down before exploding.
 */
using UnityEngine;

[System.Serializable]
public class dynamite : MonoBehaviour {
	public GameObject target;
	public float rotationSpeed;
	public float moveSpeed;
	public float dist;
	public float distance;
	public string gotten;
	public GameObject particle;
	public float explosionTimer;
	public GameObject explosionParticle;
	/// <summary>
	/// Sets the height of the two extra blasts over a destroyed boss. With 3, they appear 3 and 6
	/// units above its position.
	/// </summary>
	public float bigExplosionOffset;
	public Vector3 startSpot;
	
	public dynamite() {
		rotationSpeed = 3f;
		moveSpeed = 3f;
		dist = 1.1f;
		gotten = "false";
		explosionTimer = 2.5f;
		bigExplosionOffset = 3f;
	}
	public virtual void  OnTriggerEnter (Collider other) {
		// A Boss Trigger is taken only while the pickup is carried. Once in the boss state,
		// further contacts change nothing.
		if ((gotten == "false")) {
			if ((other.tag == "Player")) {
				gotten = "true";
				Instantiate(particle, transform.position, transform.rotation);
				target = other.gameObject;
			}
		}
		else {
			if ((((gotten == "true")) && ((other.tag == "Boss Trigger")))) {
				gotten = "boss";
				target = other.gameObject;
			}
		}
	}
	
	public virtual void  Update () {
		if (((gotten == "true") || (gotten == "boss"))) {
			// Turns by a fraction of the remaining angle each frame, so the pickup trails its
			// target instead of snapping onto it.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), rotationSpeed * Time.deltaTime);
			transform.position = transform.position + ((transform.forward * moveSpeed) * Time.deltaTime);
			if ((gotten == "boss")) {
				// Counts down from 2.5 seconds while the pickup keeps moving toward the boss
				// trigger.
				explosionTimer -= Time.deltaTime;
				if ((explosionTimer < 0)) {
					Instantiate(explosionParticle, transform.position, transform.rotation);
					// Destroy takes effect after the current frame's updates, so the boss checks
					// below still run.
					Destroy(gameObject);
					// Each trigger matches one boss at one position. The boss is destroyed only if
					// its x equals the listed value exactly, for example snakeBossPrefab1 at 0 for
					// snakeTrigger1a and at 4.75 for snakeTrigger1b.
					if ((target.name == "snakeTrigger1a")) {
						if ((GameObject.Find("snakeBossPrefab1")) && (GameObject.Find("snakeBossPrefab1").transform.position.x == 0)) {
							// Both extra blasts use the boss's x and z, raised by one and two
							// offsets.
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab1").transform.position.x, GameObject.Find("snakeBossPrefab1").transform.position.y + bigExplosionOffset, GameObject.Find("snakeBossPrefab1").transform.position.z), transform.rotation);
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab1").transform.position.x, GameObject.Find("snakeBossPrefab1").transform.position.y + bigExplosionOffset + bigExplosionOffset, GameObject.Find("snakeBossPrefab1").transform.position.z), transform.rotation);
							Destroy(GameObject.Find("snakeBossPrefab1"));
						}
					}
					else if ((target.name == "snakeTrigger1b")) {
						if ((GameObject.Find("snakeBossPrefab1")) && (GameObject.Find("snakeBossPrefab1").transform.position.x == 4.75f)) {
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab1").transform.position.x, GameObject.Find("snakeBossPrefab1").transform.position.y + bigExplosionOffset, GameObject.Find("snakeBossPrefab1").transform.position.z), transform.rotation);
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab1").transform.position.x, GameObject.Find("snakeBossPrefab1").transform.position.y + bigExplosionOffset + bigExplosionOffset, GameObject.Find("snakeBossPrefab1").transform.position.z), transform.rotation);
							Destroy(GameObject.Find("snakeBossPrefab1"));
						}
					}
					else if ((target.name == "snakeTrigger2a")) {
						// The second boss is checked at -4.7 for trigger 2a and at -8 for trigger
						// 2b. A missing boss, or any other x, leaves it in place.
						if ((GameObject.Find("snakeBossPrefab2")) && (GameObject.Find("snakeBossPrefab2").transform.position.x == -4.7f)) {
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab2").transform.position.x, GameObject.Find("snakeBossPrefab2").transform.position.y + bigExplosionOffset, GameObject.Find("snakeBossPrefab2").transform.position.z), transform.rotation);
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab2").transform.position.x, GameObject.Find("snakeBossPrefab2").transform.position.y + bigExplosionOffset + bigExplosionOffset, GameObject.Find("snakeBossPrefab2").transform.position.z), transform.rotation);
							Destroy(GameObject.Find("snakeBossPrefab2"));
						}
					}
					else if ((target.name == "snakeTrigger2b")) {
						if ((GameObject.Find("snakeBossPrefab2")) && (GameObject.Find("snakeBossPrefab2").transform.position.x == -8f)) {
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab2").transform.position.x, GameObject.Find("snakeBossPrefab2").transform.position.y + bigExplosionOffset, GameObject.Find("snakeBossPrefab2").transform.position.z), transform.rotation);
							Instantiate(explosionParticle, new Vector3(GameObject.Find("snakeBossPrefab2").transform.position.x, GameObject.Find("snakeBossPrefab2").transform.position.y + bigExplosionOffset + bigExplosionOffset, GameObject.Find("snakeBossPrefab2").transform.position.z), transform.rotation);
							Destroy(GameObject.Find("snakeBossPrefab2"));
						}
					}
				}
			}
		}
	}
	public virtual void  Main () {
	}
}
