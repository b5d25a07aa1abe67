/*
 * Flies the object around a loop of six waypoints. Each frame it turns part way toward the current
 * target and moves along its own forward axis, so its path curves. Touching a waypoint's trigger
 * sets the next target.
 */
using UnityEngine;

[System.Serializable]
public class alien : MonoBehaviour
{
	public GameObject wp1;
	public GameObject wp2;
	public GameObject wp3;
	public GameObject wp4;
	public GameObject wp5;
	public GameObject wp6;
	public float moveSpeed = 5;
	public float rotationSpeed = 3;
	public int mode = 1;
	public GameObject target;
	public virtual void Start()
	{
		target = wp1;
	}
	public virtual void Update()
	{
		// Slerp by rotationSpeed times frame time covers only a share of the remaining angle,
		// about 5% per frame at 3 and 60 fps.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position),rotationSpeed * Time.deltaTime);
			transform.position = transform.position + transform.forward * moveSpeed * Time.deltaTime;
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		
		// Any listed waypoint switches the target, even one that is not the current target; wp6
		// leads back to wp1.
		if (other.gameObject == wp1)
		{
			target = wp2;
		}
		else if (other.gameObject == wp2)
		{
			target = wp3;
		}
		else if (other.gameObject == wp3)
		{
			target = wp4;
		}
		else if (other.gameObject == wp4)
		{
			target = wp5;
		}
		else if (other.gameObject == wp5)
		{
			target = wp6;
		}
		else if (other.gameObject == wp6)
		{
			target = wp1;
		}
	}
    public virtual void Main () 
	{
		
	}
}
