using UnityEngine;

/// <summary>
/// Shared state for a pair of teleporter spheres. go allows a teleport, and teleported records the
/// exits after one.
/// </summary>
public class teleporterMain : MonoBehaviour
{

	public bool go = true;
	public bool teleported = false;

	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
	}

}
