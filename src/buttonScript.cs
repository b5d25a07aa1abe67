/*
 * Menu button that reacts to a mouse release or, in the goDirect and cutsceneMenu modes, to a
 * released O or A on an OUYA controller, then acts according to the mode string. Clicked always
 * plays the sound and the object's default animation first. Most modes then drive the menuCamera
 * on the main camera, setting its target and speeds, its group, or its levelLoad flag and levelGo
 * scene name. The level field serves as a group name, level suffix, scene name or URL depending on
 * mode.
 */
using System;
using UnityEngine;

public class buttonScript : MonoBehaviour
{

	public AudioClip buttonSound;
	public float buttonVol = 0.75f;
	public GameObject sendTarget;
	/// <summary>
	/// Recognised values are shift, go, exit, goDirect, website, cutscene and cutsceneMenu; any
	/// other string leaves Clicked playing only the sound and animation.
	/// </summary>
	public string mode = "shift";
	
	public String level = string.Empty;
	
	public String thisGrp = string.Empty;

	public GameObject left, right, up, down;



	public GameObject nextItem;
	
	public bool only;

	// =========Ouya Additions===========
	public bool continuousScan = true;
	public OuyaPlayer player = OuyaPlayer.player1;



	public virtual void Start ()
	{
		if (mode == "goDirect") {
			OuyaInput.SetContinuousScanning(continuousScan);
			OuyaInput.UpdateControllers();
		}
	}
	
	public virtual void Update ()
	{
		
		if ((mode == "goDirect") || (mode == "cutsceneMenu")) {
			OuyaInput.UpdateControllers();
			bool ouyaKeyO = OuyaInput.GetButtonUp(OuyaButton.O, player);
			bool ouyaKeyU = OuyaInput.GetButtonUp(OuyaButton.U, player);
			bool ouyaKeyY = OuyaInput.GetButtonUp(OuyaButton.Y, player);
			bool ouyaKeyA = OuyaInput.GetButtonUp(OuyaButton.A, player);


			// With only unset, a press counts just when the selectionSphere's menuSelection points
			// at an object with this object's name, so several buttons can poll the same pad
			// without all firing.
			if ((ouyaKeyO) || (ouyaKeyA)) {
				if (only == true)
					Clicked();
				else
					if (((menuSelection)GameObject.Find("selectionSphere").GetComponent(typeof(menuSelection))).activeObject.name == gameObject.name)
						Clicked();
			}

		}
	}

	public virtual void Clicked ()
	{

		AudioSource.PlayClipAtPoint (buttonSound, Camera.main.transform.position, buttonVol);
		gameObject.animation.Play ();

		// Each speed equals the distance on its axis, so a target 6 units away in x and 2 in z
		// gives xSpeed 6 and zSpeed 2.
		if (mode == "shift") {
			((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).go = true;
			((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).target = sendTarget;
			
			((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).xSpeed = (Math.Abs (sendTarget.transform.position.x - Camera.main.transform.position.x)) / 1.0f;
			((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).zSpeed = (Math.Abs (sendTarget.transform.position.z - Camera.main.transform.position.z)) / 1.0f;
					
			if (level != string.Empty) {
				SetLevel (level);
			}
		} else if (mode == "go") {
			// Unity names instanced materials with a " (Instance)" suffix, so this matches buttons
			// rendered with those two materials whatever their level.
			if ((level == "1") || (gameObject.renderer.material.name == "guiLevelButton (Instance)") || (gameObject.renderer.material.name == "guiBossButton (Instance)")) {
				
				print ((((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).currGroup));
				
				// GetInt returns 0 for a missing key, so the first press in a group loads its
				// cutscene and marks it seen; later presses load currGroup plus level, e.g. level
				// "3" appends "3".
				if (PlayerPrefs.GetInt ((((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).currGroup) + "First") == 0) {
					GameObject.Find ("loadingPlane").animation.Play ();
					PlayerPrefs.SetInt ((((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).currGroup) + "First", 1);
					((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).levelLoad = true;
					((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).levelGo = (((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).currGroup) + "Cutscene";
				} else {
					GameObject.Find ("loadingPlane").animation.Play ();
					((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).levelLoad = true;
					((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).levelGo = (((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).currGroup) + level;
				}
			}
		} else if (mode == "exit") {
			Application.Quit ();
		} else if (mode == "goDirect") {
			Application.LoadLevel (level);
		} else if (mode == "website") {
			Application.OpenURL (level);
		} else if (mode == "cutscene") {
			GameObject.Find ("loadingPlane").animation.Play ();
			((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).levelLoad = true;
			((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).levelGo = (((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).currGroup) + "CutsceneFM";
		} else if (mode == "cutsceneMenu") {
			PlayerPrefs.SetString ("lastGroup", thisGrp);
			Application.LoadLevel (level);
		}
	}

	public virtual void OnMouseUp ()
	{
		Clicked ();
	}

	public virtual void SetLevel (string level)
	{
		((menuCamera)Camera.main.GetComponent (typeof(menuCamera))).setGroup (level);
	}
}
