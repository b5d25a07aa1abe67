/*
 * When a Player-tagged collider enters this trigger, moves the target object to the fixed xPos,
 * yPos, zPos. It then either points the target at targetAim or sets its angles to xRot, yRot,
 * zRot.
 */
using UnityEngine;

[System.Serializable]
public class cameraChange : MonoBehaviour
{
	public bool onTrigger = true;
	public GameObject target;
	public float xPos;
	public float yPos;
	public float zPos;
	public GameObject targetAim;
	public bool aimAtObject = true;
	public float xRot;
	public float yRot;
	public float zRot;
	public virtual void Start()
	{
		
	}
	public virtual void Update()
	{
		
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			target.transform.position = new Vector3(xPos, yPos, zPos);
			if (aimAtObject)
				target.transform.LookAt(targetAim.transform);
			else
				target.transform.eulerAngles = new Vector3(xRot, yRot, zRot);
		}
	}
    public virtual void Main () 
	{
		
	}
}
