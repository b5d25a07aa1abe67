using UnityEngine;

[System.Serializable]
public class exitGameOnRaycast : MonoBehaviour {
	public exitGameOnRaycast() {
	}
	public virtual void  Update () {
		for( int i = 0; i < Input.touchCount; i += 1 ) {
			if ((Input.GetTouch(i).phase == TouchPhase.Began)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				// Only a new touch on this object quits. OnMouseUp covers clicks on it.
				if ((Physics.Raycast(ray, out hit)) && (hit.transform == transform)) {
					Application.Quit();
				}
			}
		}
	}
	
	public virtual void  OnMouseUp () {
		Application.Quit();
	}
	public virtual void  Main () {
	}
}
