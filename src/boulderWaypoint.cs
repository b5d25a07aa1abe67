/*
 * Pushes a waypoint object along a grid when the player walks into one of four named trigger
 * spheres. OnTriggerEnter checks that the player's yaw faces into that sphere. checkCollision then
 * slides the waypoint one unit at a time in that facing direction until the next cell holds a
 * tagged block. A dust effect spawns at the sphere.
 */
using UnityEngine;

[System.Serializable]
public class boulderWaypoint : MonoBehaviour
{
	public GameObject waypoint;
	public GameObject[] blocks;
	public GameObject[] blocksWater;
	public GameObject[] blocksReg;
	public GameObject[] blocksWP;
	public GameObject dust;
	public virtual void Start()
	{
		
	}
	public virtual void Update()
	{
			
	}
	/// <summary>
	/// A sphere pushes only when the player faces into it; yaw is rounded, so 89.6 counts as 90
	/// and 359.6 as 0.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "playerMilton")
		{
			if (name == "leftSphere")
			{
				if (Mathf.Round(other.transform.eulerAngles.y) == 90)
				{
					checkCollision(1, 0);
					Instantiate(dust, transform.position, transform.rotation);
				}
			}
			if (name == "rightSphere")
			{
				if (Mathf.Round(other.transform.eulerAngles.y) == 270)
				{
					checkCollision(-1, 0);
					Instantiate(dust, transform.position, transform.rotation);
				}
			}
			if (name == "backSphere")
			{
				if ((Mathf.Round(other.transform.eulerAngles.y) == 0) || (Mathf.Round(other.transform.eulerAngles.y) == 360))
				{
					checkCollision(0, 1);
					Instantiate(dust, transform.position, transform.rotation);
			    }
			}
			if (name == "forwardSphere")
			{
				if (Mathf.Round(other.transform.eulerAngles.y) == 180)
				{
					checkCollision(0, -1);
					Instantiate(dust, transform.position, transform.rotation);
				}
			}
		}
	}
	/// <summary>
	/// Slides the waypoint one step of (x, z) at a time until the next cell holds a block, or for
	/// 51 steps at most.
	/// </summary>
	public virtual void checkCollision(float x, float z)
	{
		// Blocks are gathered again on every push, so anything tagged Block, BlockWater or wpBlock
		// at that moment stops the slide.
		blocksReg = GameObject.FindGameObjectsWithTag("Block");
		blocksWP = GameObject.FindGameObjectsWithTag("wpBlock");
		blocksWater = GameObject.FindGameObjectsWithTag("BlockWater");
		blocks = (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), ((GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), blocksReg, blocksWater)), blocksWP);
		object nextX = null;
		object nextZ = null;
		bool foundBlock = false;
		int count = 50;
		while (!foundBlock)
		{
			// Indexes 0 and 2 are x and z, and y is ignored. The match is exact float equality, so
			// from x 3 a step of 1 finds a block at x 4 but not one at 3.999.
			nextX = waypoint.transform.position[0] + x;
			nextZ = waypoint.transform.position[2] + z;
			for (int i = 0; i < blocks.Length; i++)
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nextX, blocks[i].transform.position[0]))
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nextZ, blocks[i].transform.position[2]))
					{
						foundBlock = true;
						return;
					}
				}
			}
			if (count-- < 0)
				foundBlock = true;
			if (!(foundBlock))
				waypoint.transform.Translate(x, 0, z);
		}
	}
    public virtual void Main () 
	{
		
	}
}
