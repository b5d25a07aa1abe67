/*
 * Pushes a waypoint object one grid step at a time when the player or an object tagged Present
 * enters one of four named trigger spheres, printing progress to the console. Update and
 * LateUpdate compare the parent's whole-unit x and y between frames to label its movement. The
 * push itself reads only the trigger's yaw and a local direction.
 */
using UnityEngine;

[System.Serializable]
public class boulderWaypointTryToBounceOffEachOther : MonoBehaviour
{
	public GameObject waypoint;
	public GameObject[] blocks;
	public GameObject[] blocksWater;
	public GameObject[] blocksReg;
	public GameObject dust;
	public int lastPosX;
	public int lastPosY;
	public int currPosX;
	public int currPosY;
	public string movement = "none";
	public GameObject present;
	public virtual void Start()
	{
		
	}
	public virtual void Update()
	{
		// The int cast truncates toward zero, so 2.9 becomes 2 and -0.5 becomes 0; a change is
		// seen only when a whole unit is crossed.
		currPosX = ((int)(present.transform.position.x));
		currPosY = ((int)(present.transform.position.y));
		// x is checked first, and no change at all also counts as horizontal.
		if (currPosX != lastPosX)
		{
			movement = "horizontal";
		}
		else if (currPosY != lastPosY)
		{
			movement = "vertical";
		}
		else
		{	
			movement = "horizontal";
		}
	}
	public virtual void LateUpdate()
	{
		// LateUpdate runs after every Update in the frame, so the next Update compares against
		// this frame's position.
		lastPosX = ((int)(present.transform.position.x));
		lastPosY = ((int)(present.transform.position.y));
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		string dir = "horizontal";
		print("wpComp");
		print(dir);
		print(other.gameObject);
		if (other.name == "playerMilton" || other.tag == "Present")
		{
			print("recognized");
			if (name == "leftSphere")
			{
				// dir is always horizontal here, so the left and right spheres push regardless of
				// yaw, while the back and forward spheres still need yaw 0, 360 or 180.
				if (Mathf.Round(other.transform.eulerAngles.y) == 90 || dir == "horizontal")
				{
					checkCollision(1, 0);
					Instantiate(dust, transform.position, transform.rotation);
				}
			}
			if (name == "rightSphere")
			{
				if (Mathf.Round(other.transform.eulerAngles.y) == 270 || dir == "horizontal")
				{
					checkCollision(-1, 0);
					Instantiate(dust, transform.position, transform.rotation);
				}
			}
			if (name == "backSphere")
			{
				if (Mathf.Round(other.transform.eulerAngles.y) == 0 || Mathf.Round(other.transform.eulerAngles.y) == 360 || dir == "vertical")
				{
					checkCollision(0, 1);
					Instantiate(dust, transform.position, transform.rotation);
			    }
			}
			if (name == "forwardSphere")
			{
				if (Mathf.Round(other.transform.eulerAngles.y) == 180 || dir == "vertical")
				{
					checkCollision(0, -1);
					Instantiate(dust, transform.position, transform.rotation);
				}
			}
		}
	}
	public virtual void checkCollision(float x, float z)
	{
		blocksReg = GameObject.FindGameObjectsWithTag("Block");
		blocksWater = GameObject.FindGameObjectsWithTag("BlockWater");
		blocks = (GameObject[])(Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), blocksReg, blocksWater));
		object nextX = null;
		object nextZ = null;
		bool foundBlock = false;
		int count = 50;
		while (!foundBlock)
		{
			nextX = waypoint.transform.position[0] + x;
			nextZ = waypoint.transform.position[2] + z;
			for (int i = 0; i < blocks.Length; i++)
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nextX, blocks[i].transform.position[0]))
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nextZ, blocks[i].transform.position[2]))
					{
						print("stopping");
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
		// present is set only here, so Main must run before the first Update or LateUpdate reads
		// it.
		present = gameObject.transform.parent.gameObject;
	}
}
