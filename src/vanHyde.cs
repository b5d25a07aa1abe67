/*
 * Turret that fires one bullet at a time at the current player, whose object name comes from mcp's
 * currentPlayer with "waypoint" replaced by "player".
 */
using UnityEngine;

public class vanHyde : MonoBehaviour
{
	public float rate = 2.5f;

	public float curr;
	public float time;

	public GameObject particle;
	
	public GameObject bulletPrefab;

	public GameObject aim;

	public bool readyToShoot = true;

	public GameObject bullet;

	public vanHyde ()
	{
		curr = rate;
	}

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{

		time += Time.deltaTime;

		// time keeps growing while a bullet is alive, and firing needs both rate seconds elapsed
		// and readyToShoot, so with rate 2.5 the next shot comes 2.5 s after the bullet
		// disappears.
		if (time > rate) {
			if (readyToShoot) {

				animation.CrossFadeQueued ("fire", 0.3f, QueueMode.PlayNow);

				animation.CrossFadeQueued ("idle", 0.3f, QueueMode.CompleteOthers);

				Instantiate (particle, transform.Find ("pelvis/spine1/armBase/rightClavicle/rightShoulder/rightElbow/rightWrist/gun/vanHydeFire").transform.position, transform.rotation);
				
				string currChar = ((mcp)GameObject.Find ("/mcpPrefab").GetComponent (typeof(mcp))).currentPlayer;
				
				aim = GameObject.Find (currChar.Replace ("waypoint", "player"));
				
				bullet = (GameObject)Instantiate (bulletPrefab, transform.position + new Vector3 (0, 1, 0), Quaternion.identity);
				
				((bulletMovement)bullet.GetComponent (typeof(bulletMovement))).target = aim;
				readyToShoot = false;
			
			}
		}

		if (readyToShoot == false) {
			// A destroyed Unity object compares equal to null, which is what re-arms the shot.
			if (bullet == null) {
				readyToShoot = true;
				time = 0;
			}
		}
	}

}
