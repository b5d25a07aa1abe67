/*
 * Keeps a dynamite in the scene: whenever no object named dynamitePrefab or dynamitePrefab(Clone)
 * exists, it spawns a copy here.
 */
using UnityEngine;

[System.Serializable]
public class dynamiteSpawner : MonoBehaviour {
	public GameObject dynamite;
	
	public virtual void  Start () {
		
	}
	
	public virtual void  Update () {
		if (!(GameObject.Find("dynamitePrefab")) && !(GameObject.Find("dynamitePrefab(Clone)"))) {
			Instantiate(dynamite, transform.position, transform.rotation);
		}
	}
	public virtual void  Main () {
	}
}
