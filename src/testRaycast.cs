using UnityEngine;

public class testRaycast : MonoBehaviour
{

	public GameObject particle;

	// Update is called once per frame
	public virtual void Update ()
	{
		for (int i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch (i).phase == TouchPhase.Began) {
				// Construct a ray from the current touch coordinates
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (i).position);

				// The particle appears at this object's position, not at the hit point, once for
				// each new touch whose ray hits any collider.
				if (Physics.Raycast (ray)) {
					Instantiate (particle, transform.position, transform.rotation);
				}
			}
		}
	}

}
