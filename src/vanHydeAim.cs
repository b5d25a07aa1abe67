using UnityEngine;

public class vanHydeAim : MonoBehaviour
{

	public string currChar = string.Empty;

	public GameObject currCharFinal;

	public bool go = true;

	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Clearing go freezes the facing where it was.
		if (go == true) {
		currChar = ((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer;
		
		currCharFinal = GameObject.Find(currChar.Replace("waypoint","player"));
		
		transform.LookAt(currCharFinal.transform);
		}
	}
}
