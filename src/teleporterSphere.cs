/*
 * One end of a teleporter pair; otherTeleporter is the far end and master holds a teleporterMain
 * whose go and teleported flags both ends share. A Player or BoulderParent entering while go is
 * true spawns particles at both ends, clears go, and moves the matching movement and waypoint
 * objects to the far end. It then asks that waypoint's getBlockPositions to check the cell ahead
 * in the direction the object faces. Exits count down the lock before go returns to true.
 */
using UnityEngine;

public class teleporterSphere : MonoBehaviour
{
	public GameObject otherTeleporter;
	public GameObject master;
	public GameObject playerCollide;
	public bool go = true;
	public int count = 0;

	public GameObject particle;

	// Update is called once per frame
	public virtual void Update ()
	{

	}

	// ===========================TELEPORT===============================
	public virtual void OnTriggerEnter (Collider other)
	{
		// Because go is shared and already false on arrival, entering the far sphere does not send
		// the object straight back.
		if (((teleporterMain)master.GetComponent (typeof(teleporterMain))).go) {
			if (other.tag == "Player") {


				GameObject partSender = (GameObject)Instantiate (particle);
				partSender.transform.position = transform.position;
			
				GameObject partReceiver = (GameObject)Instantiate (particle);
				partReceiver.transform.position = otherTeleporter.transform.position;


			
				((teleporterMain)master.GetComponent (typeof(teleporterMain))).go = false;
				// playerCollide keeps the teleported object for getRot or getRotBoulder, which
				// read its yaw.
				playerCollide = other.gameObject;
				// Companions are found by name: an object named "player2" moves "movement2" and
				// "waypoint2"; Replace swaps every occurrence.
				GameObject.Find (playerCollide.name.Replace ("player", "movement")).transform.position = otherTeleporter.transform.position;
				GameObject.Find (playerCollide.name.Replace ("player", "waypoint")).transform.position = otherTeleporter.transform.position;
			
			
				getRot ();
			}
			
			if (other.tag == "BoulderParent") {


				GameObject partSenderBoulder = (GameObject)Instantiate (particle);
				partSenderBoulder.transform.position = transform.position;
				
				GameObject partReceiverBoulder = (GameObject)Instantiate (particle);
				partReceiverBoulder.transform.position = otherTeleporter.transform.position;



				((teleporterMain)master.GetComponent (typeof(teleporterMain))).go = false;
				playerCollide = other.gameObject;
				// Boulders follow the same scheme, e.g. "boulder1" moves "boulderMovement1" and
				// "boulderWaypoint1".
				GameObject.Find (playerCollide.name.Replace ("boulder", "boulderMovement")).transform.position = otherTeleporter.transform.position;
				GameObject.Find (playerCollide.name.Replace ("boulder", "boulderWaypoint")).transform.position = otherTeleporter.transform.position;
				
				
				getRotBoulder ();
			}
		}
	
	
	}

	//stops you teleporting back and forth

	public virtual void OnTriggerExit (Collider other)
	{
		// Any other tag leaves the lock untouched.
		if ((other.tag == "Player") || (other.tag == "BoulderParent")) {
			
			// After a teleport the first Player or boulder exit only sets teleported, and the
			// second sets go back to true and clears teleported for the next round.
			if (((teleporterMain)master.GetComponent (typeof(teleporterMain))).go == false) {
				
				if (((teleporterMain)master.GetComponent (typeof(teleporterMain))).teleported) {
					((teleporterMain)master.GetComponent (typeof(teleporterMain))).go = true;
					((teleporterMain)master.GetComponent (typeof(teleporterMain))).teleported = false;
				} else {
					((teleporterMain)master.GetComponent (typeof(teleporterMain))).teleported = true;
				}
			}
		}
		
	}

	/// <summary>
	/// Maps the rounded yaw to a grid step for checkCollision: 90 gives (1,0), 270 gives (-1,0), 0
	/// or 360 gives (0,1), and 180 gives (0,-1). A yaw of 89.7 rounds to 90, while 45 matches none
	/// and no check runs.
	/// </summary>
	public virtual void getRot ()
	{

		float playerRot = playerCollide.transform.eulerAngles.y;

		// Only these four rounded angles are handled; a yaw of 359.6 rounds to 360 and counts as 0.
		if (Mathf.Round (playerRot) == 90) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("player", "waypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (1, 0);
		} else if (Mathf.Round (playerRot) == 270) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("player", "waypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (-1, 0);
		} else if ((Mathf.Round (playerRot) == 0) || (Mathf.Round (playerRot) == 360)) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("player", "waypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (0, 1);
		} else if (Mathf.Round (playerRot) == 180) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("player", "waypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (0, -1);
		}
		
	}

	/// <summary>
	/// Same yaw-to-step mapping as getRot, but it reads the boulder's rotation and calls
	/// getBlockPositions on its boulderWaypoint object.
	/// </summary>
	public virtual void getRotBoulder ()
	{
		
		float playerRot = playerCollide.transform.eulerAngles.y;
		
		if (Mathf.Round (playerRot) == 90) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("boulder", "boulderWaypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (1, 0);
		} else if (Mathf.Round (playerRot) == 270) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("boulder", "boulderWaypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (-1, 0);
		} else if ((Mathf.Round (playerRot) == 0) || (Mathf.Round (playerRot) == 360)) {
	
			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("boulder", "boulderWaypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (0, 1);
		} else if (Mathf.Round (playerRot) == 180) {

			((getBlockPositions)GameObject.Find (playerCollide.name.Replace ("boulder", "boulderWaypoint")).GetComponent (typeof(getBlockPositions))).checkCollision (0, -1);
		}
		
	}
}
