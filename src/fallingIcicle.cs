/*
 * Repeats a falling animation. It waits for a count, plays the animation, and once it ends moves
 * to a random spot and starts waiting again.
 */
using UnityEngine;

[System.Serializable]
public class fallingIcicle : MonoBehaviour {
	public int timeBetween;
	public int offset;
	public int time;
	public int randX;
	public int randZ;
	public bool go;
	
	public fallingIcicle() {
		timeBetween = 50;
		time = timeBetween + offset;
		randX = 7;
		randZ = 7;
		go = true;
	}
	public virtual void  Update () {
		if (go) {
			if ((time < 1)) {
				animation.Play();
				go = false;
			}
			else {
				// The int cast truncates, so with frames shorter than a second 50 - 0.016 = 49.984
				// becomes 49. The count therefore drops by one per frame.
				time = (int)(time - Time.deltaTime);
			}
		}
		else {
			if (!(animation.isPlaying)) {
				time = timeBetween + offset;
				// Integer Random.Range excludes its maximum, so x and z each land between -7 and
				// 6.
				transform.position = new Vector3(UnityEngine.Random.Range(randX * -1, randX), -0.42f, UnityEngine.Random.Range(randZ * -1, randZ));
				go = true;
			}
		}
	}
	public virtual void  Main () {
	}
}
