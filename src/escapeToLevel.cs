/*
 * Loads the scene named in backLevel in the frame the Escape key is pressed down.
 */
using System;
using UnityEngine;

[System.Serializable]
public class escapeToLevel : MonoBehaviour {
	public string backLevel;
	
	public escapeToLevel() {
		backLevel = String.Empty;
	}
	public virtual void  Start () {
		
	}
	
	public virtual void  Update () {
		if ((Input.GetKeyDown(KeyCode.Escape))) {
			Application.LoadLevel(backLevel);
		}
	}
	public virtual void  Main () {
	}
}
