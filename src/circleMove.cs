/*
 * Each frame moves this object onto the current player. It reads currentPlayer from the mcp
 * component on mcpPrefab and swaps waypoint for player in the name, so waypoint2 becomes player2.
 * It then copies that object's x, y and z, repeating both lookups for each axis.
 */
using UnityEngine;

[System.Serializable]
public class circleMove : MonoBehaviour
{
  public virtual void Start()
	{
		
	}
	public virtual void Update()
	{
		float xTarg = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player")).transform.position.x;
		Vector3 posX = transform.position;
		posX.x = xTarg;
		transform.position = posX;
		float yTarg = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player")).transform.position.y;
		Vector3 posY = transform.position;
		posY.y = yTarg;
		transform.position = posY;
		float zTarg = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player")).transform.position.z;
		Vector3 posZ = transform.position;
		posZ.z = zTarg;
		transform.position = posZ;
		
	}
    public virtual void Main () 
	{
		
	}
}
