/*
 * Captive that a Player frees by touching its trigger, after which it gallops around a loop of six
 * waypoints. Each Update in released mode turns it gradually toward target and moves it forward,
 * so it curves onto each waypoint rather than snapping to it.
 */
using UnityEngine;

public class steakosaurus : MonoBehaviour
{

	public float moveSpeed = 5.0f;

	public float rotationSpeed = 3.0f;

	public GameObject wp1, wp2, wp3, wp4, wp5, wp6;

	public GameObject target;
	public AudioClip pickup;
	public GameObject particle;
	public GameObject damage;
	public GameObject cage;
	public string mode = "caged";

	public virtual void Start ()
	{
		target = wp1;
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		if (mode == "released") {
			transform.rotation = Quaternion.Slerp (transform.rotation,
		                                       Quaternion.LookRotation (target.transform.position - transform.position),
		                                       rotationSpeed * Time.deltaTime);
		
			transform.position += transform.forward * moveSpeed * Time.deltaTime;
		}

	}

	public virtual void OnTriggerEnter (Collider other)
	{

		if ((other.tag == "Player") && (mode == "caged")) {
			AudioSource.PlayClipAtPoint (pickup, Camera.main.transform.position, 25);
			mode = "released";
			gameObject.animation.Play ("gallop");
			cage.animation.Play ();
			Instantiate (particle, gameObject.transform.position, Quaternion.identity);
			((mcp)GameObject.Find ("mcpPrefab").GetComponent (typeof (mcp))).gotSteakOnThisLevel = true;
			// The key uses the level name's last two characters, e.g. "world12" gives
			// "gotSteak12", so the name needs at least two characters.
			PlayerPrefs.SetInt ("gotSteak" + Application.loadedLevelName [(Application.loadedLevelName.Length) - 2] + Application.loadedLevelName [(Application.loadedLevelName.Length) - 1], 1);
		}

		// Enemies are destroyed whether or not the captive is caged.
		if (other.tag == "Enemy") {
			Destroy (other.gameObject);
			Instantiate (damage, gameObject.transform.position, Quaternion.identity);
		}

		// Reaching a waypoint retargets the next one in the ring, wp1 through wp6 and back to wp1.
		if (mode == "released") {

			if (other.gameObject == wp1) {
				target = wp2;
			} else if (other.gameObject == wp2) {
				target = wp3;
			} else if (other.gameObject == wp3) {
				target = wp4;
			} else if (other.gameObject == wp4) {
				target = wp5;
			} else if (other.gameObject == wp5) {
				target = wp6;
			} else if (other.gameObject == wp6) {
				target = wp1;
			}
		
		}

	}


}
