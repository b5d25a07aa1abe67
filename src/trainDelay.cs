/*
 * Plays its animation once delay seconds have passed, then after each playback ends restarts the
 * count using newDelay, so only the first wait uses delay.
 */
using UnityEngine;

public class trainDelay : MonoBehaviour
{
	public float delay;
	public bool go = false;
	public float wait;
	public float time;
	public float newDelay;

	// Use this for initialization
	public virtual void Start ()
	{
		wait = delay;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{

		if (go == false) {
			time += Time.deltaTime;
			if (time > delay) {
				animation.Play();
				go = true;
			}
		}

		else if (go) {
			if (animation.isPlaying == false) {
			time = 0f;
			delay = newDelay;
			go = false;
			}
		}
	}
}
