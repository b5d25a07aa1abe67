/*
 * Drives a boss tail that follows the active player sideways for a set time, then slams, then goes
 * back to following. Each frame it finds the player object from mcp's current player name. It then
 * runs a two-state cycle, idle and slam, and turns aiming on the posFollow object's aimAtWaypoint
 * component off during the slam and back on afterwards.
 */
using UnityEngine;

[System.Serializable]
public class doomasaurTail : MonoBehaviour {
	public GameObject currChar;
	public Vector3 currCharPos;
	public string mode;
	public float timer;
	public GameObject posController;
	public GameObject posFollow;
	public float storeTime;
	
	public doomasaurTail() {
		currCharPos = new Vector3(0, 0, 0);
		mode = "idle";
		timer = 2f;
		storeTime = timer;
	}
	public virtual void  Start () {
		
	}
	
	public virtual void  Update () {
		// Swaps the name prefix, for example waypointPeter becomes playerPeter. That object must
		// exist for the next line to work.
		currChar = GameObject.Find(((mcp)GameObject.Find("mcpPrefab").GetComponent(typeof(mcp))).currentPlayer.Replace("waypoint", "player"));	
		currCharPos = currChar.transform.position;
		moveLR();
		timer -= Time.deltaTime;
	}
	
	public virtual void  moveLR () {
		if ((mode == "idle")) {
			if ((timer > 0)) {
				Vector3 controllerPos = posController.transform.position;
				controllerPos.x = currCharPos.x;
				posController.transform.position = controllerPos;
				Vector3 tailPos = transform.position;
				tailPos.x = posFollow.transform.position.x;
				transform.position = tailPos;
			}
			else {
				((aimAtWaypoint)posFollow.GetComponent(typeof(aimAtWaypoint))).doAim = false;
				mode = "slam";
				animation.CrossFade("slam", 0.5f);
			}
		}
		else if ((((mode == "slam")) && !(animation.isPlaying))) {
			animation.CrossFade("idle", 0.5f);
			mode = "idle";
			((aimAtWaypoint)posFollow.GetComponent(typeof(aimAtWaypoint))).doAim = true;
			timer = storeTime;
		}
	}
	public virtual void  Main () {
	}
}
