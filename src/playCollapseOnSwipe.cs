using UnityEngine;

public class playCollapseOnSwipe : MonoBehaviour
{

	// Update is called once per frame
	public virtual void Update ()
	{
		// Any touch counts, not only a swipe, and so does a positive horizontal axis; Play is
		// called again on every frame either holds.
		if ((Input.touchCount > 0) || (Input.GetAxis ("Horizontal") > 0))
			animation.Play ("collapse");

	}

}
