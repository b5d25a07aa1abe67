/*
 * Ends the level as a win when a Player whose name matches mcp.hasKey, which getKey sets on
 * pickup, enters this trigger; any other player passes through.
 */
using UnityEngine;

public class goal : MonoBehaviour {

	public string level = "";

	public GameObject mcpPrefab;

	public virtual 
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			if(other.name == mcpPrefab.GetComponent<mcp>().hasKey) {
				mcpPrefab.GetComponent<mcp>().winLevel = true;
				mcpPrefab.GetComponent<mcp>().finished = true;
			}
		}
	}

	public virtual 
	void Main() {
		mcpPrefab = GameObject.Find("mcpPrefab");
	}
}
