/*
 * When a Snake-tagged collider enters its trigger, spawns a particle heightOffset above this
 * object, then plays this object's animation and the one on the object named cameraShake.
 */
using UnityEngine;

public class iceExplode : MonoBehaviour {
	public GameObject particle;
	public float heightOffset = 1.0f;
	
	public virtual void Start () {
	}
	public virtual void Update () {
	}

	public virtual 
	void OnTriggerEnter(Collider other){
		if(other.tag == "Snake"){
			Instantiate(particle, new Vector3(transform.position.x, transform.position.y + heightOffset, transform.position.z), transform.rotation);
			animation.Play();
			GameObject.Find("cameraShake").animation.Play();
		}
	}
}
