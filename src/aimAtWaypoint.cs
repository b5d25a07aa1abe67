/*
 * Starts the object on its target, then each frame turns it to face the target and moves it
 * forward until it is within dist.
 */
using UnityEngine;

[System.Serializable]
public class aimAtWaypoint : MonoBehaviour
{
	public GameObject target;
	public float distance;
	public float dist = 0.2f;
	public float speed = 5;
	public bool doAim = true;
	public virtual void Start()
	{
		transform.position = target.transform.position;
	}
	public virtual void Update()
	{
		if (doAim)
		{
			transform.LookAt(target.transform);
			distance = Vector3.Distance(transform.position, target.transform.position);
			// Facing the target, a step at speed 5 over a 0.02 s frame closes 0.1 units.
			if (!(distance <= dist))
				transform.Translate(Vector3.forward * Time.deltaTime*speed);
		}
	}
    public virtual void Main () 
	{
		
	}
}
