using UnityEngine;

public class fps : MonoBehaviour
{

	// It calculates frames/second over each updateInterval,
	// so the value does not keep changing wildly.
	//
	// It is also fairly accurate at very low FPS counts (<10).
	// We do this not by simply counting frames per interval, but
	// by accumulating FPS for each frame. This way we end up with
	// correct overall FPS even if the interval renders something like
	// 5.5 frames.
	
	
	public float updateInterval = 0.5f;
	
	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

		
	// Use this for initialization
	public virtual void Start ()
	{

		timeleft = updateInterval;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		timeleft -= Time.deltaTime;
		// Each frame adds its own rate, scaled by timeScale. A 0.02 s frame at timeScale 1 adds
		// 50, so 25 such frames average 1250 / 25 = 50.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		
		// Interval ended - report the rounded FPS and start new interval
		if (timeleft <= 0.0) {
			((mcp)GameObject.Find ("/mcpPrefab").GetComponent (typeof(mcp))).fps = Mathf.Round (accum / frames);
			// The reset happens only after a report, and the leftover overshoot below zero is
			// dropped.
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
