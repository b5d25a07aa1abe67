/*
 * Main-menu volcano with the same truncating per-frame countdown as volcanoScript, but it finds
 * scene objects by name: x comes from volcanoPrefab/joint1Volcano, y and z from joint1.
 */
using UnityEngine;

public class volcanoScriptMainMenu : MonoBehaviour
{
	public int timeBetween = 50;
	public int offset = 0;
	public int time;
	
	public GameObject explosion;
	public float explosionOffset;

	public volcanoScriptMainMenu ()
	{
		time = timeBetween + offset;
	}
	
	public virtual void Update ()
	{
		if (time < 1) {
			
			animation.Play ();
			time = timeBetween + offset;
			
			Instantiate (this.explosion, new Vector3(GameObject.Find("volcanoPrefab/joint1Volcano").transform.position.x, (GameObject.Find("joint1").transform.position.y + explosionOffset), GameObject.Find("joint1").transform.position.z), GameObject.Find("joint1").transform.rotation);
			
		} else {
			time = (int)(time - Time.deltaTime);
			
		}
		
	}
}
