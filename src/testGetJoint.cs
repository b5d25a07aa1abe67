using UnityEngine;

public class testGetJoint : MonoBehaviour
{

	public GameObject a;

	// Update is called once per frame
	public virtual void Update ()
	{

		// Follows the joint every frame. If either child is missing, Find returns null and this
		// line throws.
		transform.position = a.transform.Find("grp_joints").Find("def_cannonProjectile").position;
	}
}
