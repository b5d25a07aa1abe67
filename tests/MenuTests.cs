/*
 * Each fact builds a menu scene, clicks, touches or steers its objects, and then checks the
 * materials, positions, PlayerPrefs and loaded level that follow. Menu names every Material field
 * of menuCamera after the field, so a renderer's sharedMaterial name shows which field was
 * applied. Level changes land at the frame's end, so the loaded name is checked a frame after the
 * trigger.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Jobs 26 to 32: the menus.</summary>
public class MenuTests : SceneTest
{
	/// <summary>
	/// These are the gotSteak suffixes, one level for each group letter from A to J.
	/// </summary>
	static readonly string [] Steaks = { "A4", "B8", "C9", "D9", "E7", "F3", "G1", "H1", "I8", "J6" };

	/// <summary>The main menu: its camera with menuCamera, steak icons, the reward, the level view
	/// at wpLevels (level buttons "1".."10" in "go" mode and their ratings), a shift button for
	/// group C and the selection sphere.</summary>
	static void Menu ()
	{
		// levelActive and bossActive are renamed after their fields are filled, so their use shows
		// up in the assertions as guiLevelButton and guiBossButton.
		GameObject cam = Scenes.MainCamera ().gameObject;
		cam.AddComponent<SphereCollider> ();
		menuCamera mc = cam.AddComponent<menuCamera> ();
		foreach (var f in typeof (menuCamera).GetFields ())
			if (f.FieldType == typeof (Material)) f.SetValue (mc, new Material { name = f.Name });
		mc.levelActive.name = "guiLevelButton";
		mc.bossActive.name = "guiBossButton";
		foreach (string code in Steaks) Make ("steakosaurusIcon" + code, null, 0, 0, typeof (Renderer));
		Make ("rewardMainAnimation", null, 0, 0);
		Make ("loadingPlane", null, 0, 0, typeof (Animation));
		mc.target = Make ("wpLevels", null, 20, 0, typeof (SphereCollider));
		mc.target.transform.position = new Vector3 (20, 10, 0);
		// Button i sits at x 20 + (i - 5) * 0.5, with buttons 1 to 5 at z -2 and 6 to 10 at z 2;
		// button 1 is at (18, -2). A radius of 0.2 keeps neighbours 0.5 apart from overlapping, so
		// Physics.Raycast meets only the aimed button.
		for (int i = 1; i <= 10; i++) {
			buttonScript b = Make (i.ToString (), null, 20 + (i - 5) * 0.5f, i > 5 ? 2 : -2, typeof (SphereCollider), typeof (Renderer), typeof (Animation), typeof (buttonScript)).GetComponent<buttonScript> ();
			b.GetComponent<SphereCollider> ().radius = 0.2f;
			b.mode = "go";
			b.level = i.ToString ();
			Make ("boneRating" + i, null, 20, 0, typeof (Renderer));
		}
		buttonScript shift = Make ("groupCButton", null, 0, -2, typeof (SphereCollider), typeof (Animation), typeof (buttonScript)).GetComponent<buttonScript> ();
		shift.sendTarget = Find ("wpLevels");
		shift.level = "groupC";
		Make ("selectionSphere", null, 0, 0, typeof (menuSelection)).GetComponent<menuSelection> ().startObject = shift.gameObject;
	}

	static menuCamera Cam { get { return Get<menuCamera> ("Main Camera"); } }
	/// <summary>
	/// Reads sharedMaterial because the material getter would replace the material with a copy
	/// named "(Instance)".
	/// </summary>
	static string Mat (string name) { return Find (name).renderer.sharedMaterial.name; }

	[Fact]
	public void Job26_main_menu_start_counts_makes_the_code_once_greys_steaks_and_reopens_the_stored_group ()
	{
		// The first start counts one visit, makes a code, leaves the taken steak's icon without a
		// material, and greys the others. The stored groupC reopens: C1 shows as bones2, the
		// camera and the selection go to wpLevels and button 1, and lastGroup is cleared.
		PlayerPrefs.SetInt ("gotSteakA4", 1);
		PlayerPrefs.SetString ("lastGroup", "groupC");
		PlayerPrefs.SetInt ("levelC1", 2);
		Load ("startMenu4", Menu);
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("totalMenu"));
		string code = PlayerPrefs.GetString ("steakosaurusCode");
		Assert.Matches ("^154[0-8]y[0-8][0-8][5-8]stk$", code);
		Assert.Null (Find ("steakosaurusIconA4").renderer.sharedMaterial);
		Assert.Equal ("steakInactive", Mat ("steakosaurusIconB8"));
		Assert.Equal (-14, At ("rewardMainAnimation").z);
		Assert.Equal ("bones2", Mat ("boneRating1"));
		Assert.Equal (At ("wpLevels").ToString (), At ("Main Camera").ToString ());
		Assert.Equal (Find ("1"), Get<menuSelection> ("selectionSphere").activeObject);
		Assert.Equal (At ("1").ToString (), At ("selectionSphere").ToString ());
		Assert.Equal ("", PlayerPrefs.GetString ("lastGroup"));
		foreach (string steak in Steaks) PlayerPrefs.SetInt ("gotSteak" + steak, 1);
		// With all ten steaks taken and no stored group, the second start keeps the same code,
		// sets the reward to z -8.6, and selects the shift button.
		Host.Load ("startMenu4");
		Host.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("totalMenu"));
		Assert.Equal (code, PlayerPrefs.GetString ("steakosaurusCode"));
		Assert.Equal (-8.6f, At ("rewardMainAnimation").z);
		Assert.Equal (At ("groupCButton").ToString (), At ("selectionSphere").ToString ());
	}

	[Fact]
	public void Job27_setGroup_paints_ratings_and_unlocks_each_level_after_a_rated_one ()
	{
		// Ratings 3 and 4 pick bones3 and bones4, an unset one bones0, and 7 no material at all.
		// Button 3 stays inactive because C2 is unrated, while 6 and the boss button unlock after
		// C5 and C9. Setting C1 to -1 and C9 to 0 then locks button 1 and the boss button.
		PlayerPrefs.SetInt ("levelC1", 3);
		PlayerPrefs.SetInt ("levelC9", 1);
		PlayerPrefs.SetInt ("levelC10", 4);
		PlayerPrefs.SetInt ("levelC5", 7);
		Load ("startMenu4", Menu);
		Host.Frame ();
		Cam.setGroup ("groupC");
		Assert.Equal ("levelC", Cam.currGroup);
		Assert.Equal ("bones3", Mat ("boneRating1"));
		Assert.Equal ("bones0", Mat ("boneRating2"));
		Assert.Equal ("bones4", Mat ("boneRating10"));
		Assert.Null (Find ("boneRating5").renderer.sharedMaterial);
		Assert.Equal ("guiLevelButton", Mat ("1"));
		Assert.Equal ("guiLevelButton", Mat ("2"));
		Assert.Equal ("levelInactive", Mat ("3"));
		Assert.Equal ("guiLevelButton", Mat ("6"));
		Assert.Equal ("guiBossButton", Mat ("10"));
		PlayerPrefs.SetInt ("levelC1", -1);
		PlayerPrefs.SetInt ("levelC9", 0);
		Cam.setGroup ("groupC");
		Assert.Equal ("levelInactive", Mat ("1"));
		Assert.Equal ("bossInactive", Mat ("10"));
	}

	[Fact]
	public void Job28_shift_glides_to_the_level_view_and_go_plays_the_cutscene_first_then_the_level ()
	{
		// The shift click glides the camera to wpLevels in 60 frames, and the locked button 2
		// starts nothing. Button 1 plays the loading clip, and the level lands 150 frames plus the
		// deferred frame later. PlayerPrefs persist between passes, so the second pass gets
		// levelC1 and not the cutscene.
		foreach (string level in new [] { "levelCCutscene", "levelC1" }) Host.Register (level, () => { });
		foreach (string expected in new [] { "levelCCutscene", "levelC1" }) {
			Load ("startMenu4", Menu);
			Host.Frame ();
			ClickOn ("groupCButton");
			Assert.True (Cam.go);
			Host.Frames (60);
			Assert.False (Cam.go);
			Assert.Equal (At ("wpLevels").ToString (), At ("Main Camera").ToString ());
			Assert.Equal ("levelC", Cam.currGroup);
			ClickOn ("2");
			Assert.False (Cam.levelLoad);
			ClickOn ("1");
			Assert.Equal ("default", Played ("loadingPlane") [0]);
			Assert.Equal (expected, Cam.levelGo);
			Host.Frames (150);
			Assert.Equal ("startMenu4", Application.loadedLevelName);
			Host.Frames (2);
			Assert.Equal (expected, Application.loadedLevelName);
		}
	}

	[Fact]
	public void Button_modes_exit_website_cutscene_cutsceneMenu_goDirect ()
	{
		// Five extra buttons stand at x -4 to 4. exit and website record through Application.Quit
		// and OpenURL. The cutscene name comes from currGroup, and cutsceneMenu stores thisGrp as
		// lastGroup before loading.
		Host.Register ("levelD1", () => { });
		Load ("startMenu4", () => {
			Menu ();
			string [] modes = { "exit", "website", "cutscene", "cutsceneMenu", "goDirect" };
			for (int i = 0; i < modes.Length; i++) {
				buttonScript b = Make (modes [i], null, i * 2 - 4, 2, typeof (SphereCollider), typeof (Animation), typeof (buttonScript)).GetComponent<buttonScript> ();
				b.mode = modes [i];
				b.level = modes [i] == "website" ? "http://127.0.0.1/" : "levelD1";
				b.thisGrp = "groupD";
			}
		});
		Host.Frame ();
		ClickOn ("exit");
		Assert.True (Host.quit);
		ClickOn ("website");
		Assert.Equal ("http://127.0.0.1/", Host.urls [0]);
		Cam.currGroup = "levelD";
		ClickOn ("cutscene");
		Assert.Equal ("levelDCutsceneFM", Cam.levelGo);
		ClickOn ("cutsceneMenu");
		Assert.Equal ("groupD", PlayerPrefs.GetString ("lastGroup"));
		Assert.Equal ("levelD1", Application.loadedLevelName);
		Host.Load ("startMenu4");
		Host.Frame ();
		ClickOn ("goDirect");
		Assert.Equal ("levelD1", Application.loadedLevelName);
	}

	[Fact]
	public void Job29_the_stick_moves_the_selection_between_neighbours_and_O_fires_the_selected_button ()
	{
		// The buttons are linked only left and right, so left and up from site0 go nowhere. Two
		// right presses with no rest between them move a single step. After a 0.1 press inside the
		// dead zone, the next press reaches site2, and past it there is no neighbour.
		Load ("menu", () => {
			Scenes.MainCamera ();
			buttonScript last = null;
			for (int i = 0; i < 3; i++) {
				buttonScript b = Make ("site" + i, null, i * 2, 0, typeof (Animation), typeof (buttonScript)).GetComponent<buttonScript> ();
				b.mode = "cutsceneMenu";
				b.level = "site" + i;
				if (last != null) {
					last.right = b.gameObject;
					b.left = last.gameObject;
				}
				last = b;
			}
			Make ("selectionSphere", null, 0, 0, typeof (menuSelection)).GetComponent<menuSelection> ().startObject = Find ("site0");
		});
		Host.Register ("site2", () => { });
		Press ("Horizontal", -1, 1);
		Press ("Vertical", 1, 1);
		Assert.Equal (0, At ("selectionSphere").x);
		Press ("Horizontal", 1, 0);
		Press ("Horizontal", 1, 0);
		Assert.Equal (2, At ("selectionSphere").x);
		Press ("Horizontal", 0.1f, 0);
		Press ("Horizontal", 0.9f, 0, "Vertical", 0.1f);
		Assert.Equal (Find ("site2"), Get<menuSelection> ("selectionSphere").activeObject);
		Assert.Equal (4, At ("selectionSphere").x);
		Press ("Horizontal", 1, 1);
		Assert.Equal (4, At ("selectionSphere").x);
		Release (OuyaButton.O);
		Assert.Equal ("site2", Application.loadedLevelName);
	}

	[Fact]
	public void Job30_group_chooser_loads_a_group_and_goes_back_by_button_or_Escape ()
	{
		foreach (string level in new [] { "groupC", "groupJ", "rootMenu" }) Host.Register (level, () => { });
		// GUI.Button flips y against Screen.height 720: (640, 336) is tested at y 384, (896, 144)
		// at 576, and (1250, 700) at 20.
		var clicks = new [] { (640f, 336f, "groupC"), (896f, 144f, "groupJ"), (1250f, 700f, "rootMenu") };
		foreach (var (x, y, level) in clicks) {
			Load ("levelGroups", () => { Scenes.MainCamera (); Make ("chooser", null, 0, 0, typeof (levelGroups)); });
			Host.Click (x, y);
			Host.Frame ();
			Assert.Equal (level, Application.loadedLevelName);
		}
		Host.Load ("levelGroups");
		Host.Key (KeyCode.Escape);
		Host.Frame ();
		Assert.Equal ("rootMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Job31_back_tap_to_level_and_tap_to_quit ()
	{
		Host.Register ("levelA1", () => { });
		Host.Register ("rootMenu", () => { });
		System.Action scene = () => {
			Scenes.MainCamera ();
			Make ("back", null, 0, 0, typeof (escapeToLevel)).GetComponent<escapeToLevel> ().backLevel = "rootMenu";
			Make ("play", null, 0, -2, typeof (SphereCollider), typeof (changeLevelRaycast)).GetComponent<changeLevelRaycast> ().level = "levelA1";
			Make ("logo", null, 3, -2, typeof (SphereCollider));
		};
		// Escape goes back to rootMenu. Touches at (10, 10) and on the script-less logo change
		// nothing, while a touch or a click on play loads levelA1. The exit sign quits only when
		// it is the one touched.
		Load ("title", scene);
		Host.Key (KeyCode.Escape);
		Host.Frame ();
		Assert.Equal ("rootMenu", Application.loadedLevelName);
		Load ("title", scene);
		Touch (TouchPhase.Began, 10, 10);
		TouchOn ("logo", TouchPhase.Began);
		Assert.Equal ("title", Application.loadedLevelName);
		TouchOn ("play", TouchPhase.Began);
		Assert.Equal ("levelA1", Application.loadedLevelName);
		Load ("title", scene);
		ClickOn ("play");
		Assert.Equal ("levelA1", Application.loadedLevelName);
		Load ("quit", () => { scene (); Make ("exitSign", null, 0, 2, typeof (SphereCollider), typeof (exitGameOnRaycast)); });
		Touch (TouchPhase.Began, 10, 10);
		TouchOn ("logo", TouchPhase.Began);
		Assert.False (Host.quit);
		TouchOn ("exitSign", TouchPhase.Began);
		Assert.True (Host.quit);
	}

	[Fact]
	public void Job32_news_and_steak_pictures_load_and_a_failed_load_keeps_the_texture_and_goToLevel_waits ()
	{
		string png = Path.GetTempFileName ();
		// These are the 24 bytes that LoadImage needs at the least, and it reads the size from
		// them. The steak path names a file that is never written, so WWW keeps the exception
		// message in error and the plane keeps its old texture.
		File.WriteAllBytes (png, new byte [] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 3, 0, 0, 0, 5 });
		Host.Register ("levelE1", () => { });
		Load ("startMenu4", () => {
			Menu ();
			Make ("newsPlane", null, 0, 0, typeof (Renderer)).renderer.material = new Material ();
			Make ("steakPlane", null, 0, 0, typeof (Renderer)).renderer.material = new Material { mainTexture = Scenes.Tex ("old") };
		});
		Host.Frame ();
		Cam.newsUrl = "file://" + png;
		Cam.steakUrl = png + ".missing";
		for (var e = Cam.getNews (); e.MoveNext ();) { }
		for (var e = Cam.getSteak (); e.MoveNext ();) { }
		Assert.Equal (3, ((Texture2D)Find ("newsPlane").renderer.sharedMaterial.mainTexture).width);
		Assert.Equal ("old", Find ("steakPlane").renderer.sharedMaterial.mainTexture.name);
		Assert.NotEmpty (Cam.wwwSteak.error);
		var go = Cam.goToLevel ("levelE1");
		// The counter stays above 0 after 100 steps and ends at or below 0, and the load lands one
		// frame after that.
		for (int i = 0; i < 100; i++) { go.MoveNext (); Host.Frame (); }
		Assert.True (Cam.counter > 0);
		while (go.MoveNext ()) Host.Frame ();
		Assert.True (Cam.counter <= 0);
		Assert.Equal ("startMenu4", Application.loadedLevelName);
		Host.Frame ();
		Assert.Equal ("levelE1", Application.loadedLevelName);
		File.Delete (png);
	}
}
