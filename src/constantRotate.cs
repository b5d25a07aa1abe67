/*
 * Turns the object 45 degrees once at start, then spins it about y at speed degrees per second in
 * the negative direction.
 */
using UnityEngine;

[System.Serializable]
public class constantRotate : MonoBehaviour
{
	public float speed = 250;
    public float scaleRate = 40;
	public virtual void Update()
	{
		transform.Rotate(0, (Time.deltaTime * speed) * -1, 0);
	}
	public virtual void Start()
	{
		transform.Rotate(0, 45, 0);
	}
    public virtual void Main () 
	{
		
	}
}
