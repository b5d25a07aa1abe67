/*
 * Erupts on a countdown: plays its animation and spawns explosion at its joint1 child, raised by
 * explosionOffset.
 */
using UnityEngine;

public class volcanoScript : MonoBehaviour
{
	public int timeBetween = 50;
	public int offset = 0;
	public int time;

	public GameObject explosion;
	public float explosionOffset;

	public volcanoScript ()
	{
		time = timeBetween + offset;
	}

	public virtual void Update ()
	{
		if (time < 1) {

			animation.Play ();
			time = timeBetween + offset;
			
			Instantiate (this.explosion, new Vector3(transform.Find("joint1").transform.position.x, (transform.Find("joint1").transform.position.y + explosionOffset), transform.Find("joint1").transform.position.z), transform.Find("joint1").transform.rotation);

		} else {
			// The cast truncates, so 50 minus a deltaTime of 0.016 becomes 49; time drops by one
			// per frame while deltaTime is under 1, making timeBetween a frame count.
			time = (int)(time - Time.deltaTime);

		}
	
	}
}
