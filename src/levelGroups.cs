/*
 * Draws the level-group menu with immediate-mode GUI: a title, ten image buttons in two rows of
 * five, and an exit button. Each button loads a scene and plays a click sound when pressed. Escape
 * also returns to backLevel.
 */
using UnityEngine;

public class levelGroups : MonoBehaviour {

	public Texture2D exitButton;
	public GUISkin guiSkin;
	public string backLevel = "rootMenu";
	public Texture2D lGrp1;
	public Texture2D lGrp2;
	public Texture2D lGrp3;
	public Texture2D lGrp4;
	public Texture2D lGrp5;
	public Texture2D lGrp6;
	public Texture2D lGrp7;
	public Texture2D lGrp8;
	public Texture2D lGrp9;
	public Texture2D lGrp10;
	public Texture2D title;
	public AudioClip buttonSound;
	public float buttonVol = 0.75f;
	
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event; GUI.Button returns true only for
	/// the event that completes a click, so each press loads once.
	/// </summary>
	public virtual void OnGUI (){
		
		GUI.skin = guiSkin;
		
		//labels		
		GUI.Label(new Rect((Screen.width/2f) - (512/2), 128, 512, 128), title);      
		
		// Buttons are 128 wide at offsets -320, -192, -64, 64 and 192 from the screen centre, so
		// the five form a 640-pixel row centred with no gaps. On a 1280-wide screen the row covers
		// x from 320 to 960.
		if(GUI.Button(new Rect((Screen.width/2f) - 320, 320, 128, 128), lGrp1)) {
			Application.LoadLevel("groupA");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		
		if(GUI.Button(new Rect((Screen.width/2f) - 192, 320, 128, 128), lGrp2)) {
			Application.LoadLevel("groupB");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) - 64, 320, 128, 128), lGrp3)) {
			Application.LoadLevel("groupC");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) + 64, 320, 128, 128), lGrp4)) {
			Application.LoadLevel("groupD");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) + 192, 320, 128, 128), lGrp5)) {
			Application.LoadLevel("groupE");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		// The second row repeats the same x offsets at y 512, leaving a 64-pixel gap below the
		// first row, and loads groupF to groupJ.
		if(GUI.Button(new Rect((Screen.width/2f) - 320, 512, 128, 128), lGrp6)) {
			Application.LoadLevel("groupF");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) - 192, 512, 128, 128), lGrp7)) {
			Application.LoadLevel("groupG");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) - 64, 512, 128, 128), lGrp8)) {
			Application.LoadLevel("groupH");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) + 64, 512, 128, 128), lGrp9)) {
			Application.LoadLevel("groupI");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		if(GUI.Button(new Rect((Screen.width/2f) + 192, 512, 128, 128), lGrp10)) {
			Application.LoadLevel("groupJ");
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
				
		// The exit button is 64 by 64, flush with the top-right corner of the screen.
		if(GUI.Button(new Rect(Screen.width - 64, 0, 64, 64), exitButton)) {
			Application.LoadLevel(backLevel);
			AudioSource.PlayClipAtPoint(buttonSound,Camera.main.transform.position,buttonVol);
		}
		
		// Escape loads the same scene as the exit button but plays no sound.
		if(Input.GetKeyDown(KeyCode.Escape))Application.LoadLevel(backLevel);
	}
}
