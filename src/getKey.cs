/*
 * Makes a key that, the first time a Player touches it, plays a sound, spawns a particle and
 * stores that player's name in mcp.hasKey. From then on, Update steers the key toward that player
 * every frame.
 */
using UnityEngine;

public class getKey : MonoBehaviour {

	public GameObject target;
	public float rotationSpeed = 3;
	public float moveSpeed = 3;
	public float dist = 1.1f;
	public float distance;
	public bool gotten;
	public GameObject particle;
	public GameObject mcpPrefab;
	public AudioClip pickup;

	public virtual 
	void OnTriggerEnter(Collider other){
		// gotten makes the pickup run only once, even if other Player colliders enter later.
		if (gotten == false && other.tag == "Player"){
			AudioSource.PlayClipAtPoint(pickup, Camera.main.transform.position,0.5f);
			gotten = true;
			Instantiate(particle, transform.position, transform.rotation);
			target = other.gameObject;
			mcpPrefab.GetComponent<mcp>().hasKey = other.name;
		}
	}

	public virtual 
	void Update () {
		if (gotten == true){
			   // The Slerp factor is rotationSpeed times deltaTime, e.g. 3 × 0.02 = 0.06 of the
			   // remaining turn per frame, so the key curves gradually while moving forward.
			   transform.rotation = Quaternion.Slerp( transform.rotation, 
	    		Quaternion.LookRotation( target.transform.position - transform.position ), rotationSpeed * Time.deltaTime);
			 transform.position += transform.forward * moveSpeed * Time.deltaTime;
		}
	}
	public virtual 
	void Main() {
		mcpPrefab = GameObject.Find("mcpPrefab");
	}
}
