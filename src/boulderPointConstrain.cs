/*
 * Snaps this object onto the target's position each frame while regularMotion is set, and records
 * the resulting position in lastPos.
 */
using UnityEngine;

[System.Serializable]
public class boulderPointConstrain : MonoBehaviour
{
	public GameObject target;
	public GameObject waypoint;
	public GameObject cannonObject;
	public float targetPositionX;
	public float targetPositionY;
	public float targetPositionZ;
	public bool playerObject = true;
	public bool regularMotion = true;
	public float resetX;
	public float resetY;
	public float resetZ;
	public bool resetAnim;
	public Vector3 lastPos;
	public float leeway = 0.3f;
	public virtual void Update()
	{
		if (regularMotion)
		{
			transform.position = target.transform.position;
		}
		// lastPos is taken whether or not the snap ran, so it always holds this frame's final
		// position.
		lastPos = transform.position;
	}
    public virtual void Main () 
	{
		
	}
}
