/*
 * Drives the level-complete screen. Start reads the last level's results from PlayerPrefs and
 * turns bone2 and bone3 gold for nonzero bone and move wins. It plays the steak animation when
 * gotSteak is nonzero and points the reload and next buttons at the stored level names. Update
 * maps Ouya controller buttons onto those buttons' Clicked handlers.
 */
using UnityEngine;

public class levelCompleteControl : MonoBehaviour{
	public int bonesWin;
	public int movesWin;
	public string lastLevelName = "";
	public string nextLevel = "";
	public string lastGroup = "";
	public int gotSteak;
	public Material goldBone;
	public bool continuousScan = true;
	public OuyaPlayer player = OuyaPlayer.player1;
	public virtual 
	void Start () {
		OuyaInput.SetContinuousScanning( continuousScan );
		OuyaInput.UpdateControllers();
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no stored result no bone turns
		// gold.
		bonesWin = PlayerPrefs.GetInt("lastBonesWin");
		movesWin = PlayerPrefs.GetInt("lastMovesWin");
		lastLevelName = PlayerPrefs.GetString("lastLevelName");	
		nextLevel = PlayerPrefs.GetString("nextLevel");	
		lastGroup = PlayerPrefs.GetString("lastGroup");
		gotSteak = PlayerPrefs.GetInt("gotSteak");
		if(bonesWin > 0){
			print(bonesWin);
			GameObject.Find("bone2").renderer.material = goldBone;
		}		
		if(movesWin > 0){
			print(movesWin);
			GameObject.Find("bone3").renderer.material = goldBone;
		}
		if(gotSteak > 0) GameObject.Find("steakPlane").animation.Play();

		GameObject.Find("uiPlaneReload").GetComponent<buttonScript>().level = lastLevelName;	
		GameObject.Find("uiPlaneNext").GetComponent<buttonScript>().level = nextLevel;		

	}
	
	public virtual 
	void Update () {
		// Controller state is refreshed each frame before any button is read.
		OuyaInput.UpdateControllers();
			// GetButtonUp is true only on the frame of release, so holding a button triggers one
			// click.
			bool ouyaKeyU = OuyaInput.GetButtonUp(OuyaButton.BUTTON_U, player);
			bool ouyaKeyY = OuyaInput.GetButtonUp(OuyaButton.BUTTON_Y, player);
			if(OuyaInput.GetButtonUp(OuyaButton.BUTTON_A, player)) GameObject.Find("uiPlaneNext").GetComponent<buttonScript>().Clicked();
			if(ouyaKeyY) GameObject.Find("uiPlaneMenu").GetComponent<buttonScript>().Clicked();
			if(ouyaKeyU) GameObject.Find("uiPlaneReload").GetComponent<buttonScript>().Clicked();
		
	} 
}
