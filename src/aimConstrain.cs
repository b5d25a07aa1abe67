/*
 * Turns this object toward aim each frame while it is farther than 0.2 units; the static doAim
 * switch pauses every instance at once.
 */
using UnityEngine;

[System.Serializable]
public class aimConstrain : MonoBehaviour
{
	public GameObject aim;
	[System.NonSerialized]
    public static bool doAim = true;
	public virtual void Update()
	{
	    if (doAim)
		{
		      float distance = Vector3.Distance(transform.position, aim.transform.position);
			if (!(distance <= 0.2f))
		    	transform.LookAt(aim.transform);
	    }
	}
    public virtual void Main () 
	{
		
	}
}
