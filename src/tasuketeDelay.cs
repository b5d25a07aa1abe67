using UnityEngine;

public class tasuketeDelay : MonoBehaviour
{
	public float delay;
	public bool go = false;
	public float wait;
	public float time;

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
			// Plays once, delay seconds after the scene starts, and never again.
			if (time > delay) {
				animation.Play();
				go = true;
			}
		}
	}

}
