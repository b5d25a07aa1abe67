using UnityEngine;

/// <summary>
/// The gamepad selection on the menus. This sphere sits on activeObject, and the stick or arrows
/// move it to the neighbour that the active button's buttonScript names in that direction.
/// </summary>
public class menuSelection : MonoBehaviour
{
	public GameObject startObject;
	public GameObject activeObject;

	public bool pressed;

	public virtual void Start ()
	{
		activeObject = startObject;
		UpdateInfo ();
	}

	public virtual void Update ()
	{
		float x = Input.GetAxis ("Horizontal");
		float z = Input.GetAxis ("Vertical");

		// The same 0.15 dead zone as getBlockPositions. One step per press: the next step waits
		// until both axes are back inside it.
		if ((Mathf.Abs (x) < 0.15f) && (Mathf.Abs (z) < 0.15f)) {
			pressed = false;
			return;
		}
		if (pressed)
			return;
		pressed = true;

		buttonScript button = (buttonScript)activeObject.GetComponent (typeof(buttonScript));
		GameObject next;
		if (Mathf.Abs (x) > Mathf.Abs (z))
			next = (x < 0) ? button.left : button.right;
		else
			next = (z < 0) ? button.down : button.up;

		// A side with no neighbour leaves the selection where it is.
		if (next != null) {
			activeObject = next;
			UpdateInfo ();
		}
	}

	public virtual void UpdateInfo ()
	{
		transform.position = activeObject.transform.position;
	}
}
