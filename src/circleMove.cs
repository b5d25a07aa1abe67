using UnityEngine;

[System.Serializable]
public class circleMove : MonoBehaviour
{
  public virtual void Start()
	{
		
	}
	public virtual void Update()
	{
		// currentPlayer names a waypoint; swapping "waypoint" for "player" gives the player's
		// name, for example "waypoint2" becomes "player2". x, y and z are each copied from it.
		float xTarg = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player")).transform.position.x;
		Vector3 pos = transform.position;;
        pos.x = xTarg;transform.position = pos;
		float yTarg = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player")).transform.position.y;
		Vector3 pos0 = transform.position;;
        pos0.y = yTarg;transform.position = pos0;
		float zTarg = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player")).transform.position.z;
		Vector3 pos1 = transform.position;;
        pos1.z = zTarg;transform.position = pos1;
		
	}
    public virtual void Main () 
	{
		
	}
}
