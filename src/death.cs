/*
 * Damages the player this object represents when it enters hazard triggers. Before lowering health
 * it reports its own name to the mcp object. For the first two seconds no damage is taken.
 */
using UnityEngine;

[System.Serializable]
public class death : MonoBehaviour {
	public GameObject damageParticle;
	public float timer;
	
	public death() {
		timer = 2f;
	}
	public virtual void  Update () {
		// Counting stops at zero or below, so after the grace period the timer stays negative
		// until an Enemy hit resets it.
		if ((timer > 0)) {
			timer -= Time.deltaTime;
		}
	}
	
	public virtual void  OnTriggerEnter (Collider other) {
		if ((timer < 0)) {
			// These hazards call lowerHealth three times and leave the timer alone, so every new
			// contact hurts again.
			if ((other.tag == "Whirlpool Damage") || (other.tag == "tasuketeMob") || (other.tag == "alienMob")) {
				((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).hurtPlayer = gameObject.name;
				((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).lowerHealth();
				((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).lowerHealth();
				((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).lowerHealth();
				Instantiate(damageParticle, gameObject.transform.position, gameObject.transform.rotation);
			}
			if ((other.tag == "Enemy")) {
				((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).hurtPlayer = gameObject.name;
				((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).lowerHealth();
				Instantiate(damageParticle, gameObject.transform.position, gameObject.transform.rotation);
				// After an Enemy hit, further damage is blocked for three seconds.
				timer = 3f;
			}
		}
	}
	public virtual void  Main () {
	}
}
