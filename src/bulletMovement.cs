/*
 * Steers a projectile toward where its target stood at spawn. It is removed after timer seconds,
 * or when it enters a Player, Enemy, Block or Plane trigger, which also spawns the particle
 * effect.
 */
using UnityEngine;

[System.Serializable]
public class bulletMovement : MonoBehaviour
{
	public GameObject target;
	public float rotationSpeed = 3;
	public float moveSpeed = 5;
	public GameObject particle;
	public Vector3 finalAim;
	public float timer = 5;
	public virtual void Start()
	{
		// The aim point is copied once, so the projectile does not follow a moving target.
		finalAim = target.transform.position;
	}
	public virtual void Update()
	{
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(finalAim - transform.position), rotationSpeed * Time.deltaTime);
		transform.position = transform.position + transform.forward * moveSpeed * Time.deltaTime;
		timer -= Time.deltaTime;
		if (!(timer >= 0))
			Destroy(gameObject);
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" || other.tag == "Enemy" || other.tag == "Block" || other.tag == "Plane")
		{
			Instantiate(particle, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
    public virtual void Main () 
	{
		
	}
}
