/*
 * Collects bones: when this trigger meets a Bone-tagged collider, it destroys the bone, spawns a
 * particle there, adds one to mcp.boneScore and plays a pickup sound.
 */
using UnityEngine;

public class getBone : MonoBehaviour {

public GameObject particle;
public AudioClip pickup;

	public virtual 
	void OnTriggerEnter( Collider other) {
		if (other.tag == "Bone") {
			Destroy(other.gameObject);
			Instantiate(particle, other.transform.position, other.transform.rotation);
			GameObject.Find("/mcpPrefab").GetComponent<mcp>().boneScore = GameObject.Find("/mcpPrefab").GetComponent<mcp>().boneScore + 1;
			AudioSource.PlayClipAtPoint(pickup,Camera.main.transform.position,0.75f);
		}
	}
}
