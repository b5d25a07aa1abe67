/*
 * Removes Block and BlockWater objects that enter this trigger, and shifts Destroyable objects 11
 * units toward negative z instead of deleting them.
 */
using UnityEngine;

public class tasuketeMobCollisions : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if ((other.tag == "Block") || (other.tag == "BlockWater"))
			Destroy (other.gameObject);

		else if (other.tag == "Destroyable") {
			other.gameObject.transform.position = new Vector3(other.gameObject.transform.position.x, other.gameObject.transform.position.y, (other.gameObject.transform.position.z - 11));
		}
		
	}
}
