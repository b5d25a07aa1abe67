using UnityEngine;

public class testMCP : MonoBehaviour
{

	// Update is called once per frame
	public virtual void Update ()
	{

		// The lookup runs every frame and logs the current player each time.
		GameObject mcpVar = GameObject.Find ("mcpPrefab");
		print (((mcp)mcpVar.GetComponent (typeof(mcp))).currentPlayer);
	
	}
}
