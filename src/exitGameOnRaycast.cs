using System;
using UnityEngine;

[System.Serializable]
public class exitGameOnRaycast : MonoBehaviour {
	public exitGameOnRaycast() {
	}
	#region Statements
	public virtual void  Update () {
		for( int i = 0; i < Input.touchCount; i += 1 ) {
			if ((Input.GetTouch(i).phase == TouchPhase.Began)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				// Any new touch whose ray hits any collider quits, not only touches on this
				// object. OnMouseUp covers clicks on it.
				if ((Physics.Raycast(ray))) {
					Application.Quit();
				}
			}
		}
	}
	
	public virtual void  OnMouseUp () {
		Application.Quit();
	}
	#endregion
	#region Boo Main
	public virtual void  Main () {
	}
	#endregion
}
