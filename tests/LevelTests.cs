/*
 * Each fact builds a level scene, drives it with stick axes, touches, gamepad releases, clicks and
 * keys, steps frames, and then checks positions, played clips, drawn GUI, timeScale and stored
 * PlayerPrefs. A gamepad release stays pending until OuyaInput.UpdateControllers latches it, and
 * GetButtonUp then answers true for that button on every call during that frame.
 * Application.LoadLevel accepts only registered scenes and applies the change at the frame's end,
 * so facts that leave a level register the destination first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 9, 23 and 24: a level's play, in the example's level.</summary>
public class LevelTests : SceneTest
{
	[Fact]
	public void Job1_slide_goes_to_the_next_block_facing_the_move_and_waits_for_the_follower ()
	{
		Level ();
		Press ("Horizontal", 1, 0);
		Cell ("waypointPeter", 3, -3);
		Assert.Equal (90, Mathf.Round (Find ("playerPeter").transform.eulerAngles.y));
		Assert.Contains (Played ("playerPeter").Last (), new [] { "slide", "slide2" });
		Press ("Vertical", 1, 0);
		Cell ("waypointPeter", 3, -3);
		Host.Frames (100);
		Assert.True (Vector3.Distance (At ("playerPeter"), At ("waypointPeter")) < 0.2f);
		Press ("Vertical", 1);
		Cell ("waypointPeter", 3, 3);
		Assert.Equal (0, Mathf.Round (Find ("playerPeter").transform.eulerAngles.y));
	}

	[Fact]
	public void Slide_dead_zone_needs_one_axis_past_it_and_the_other_inside ()
	{
		Level ();
		Press ("Horizontal", 0.5f, 10, "Vertical", 0.5f);
		Press ("Horizontal", 0.1f, 10);
		Cell ("waypointPeter", -3, -3);
		Assert.Equal (0, M.totalMoves);
		Press ("Vertical", 0.8f, 10, "Horizontal", 0.1f);
		Cell ("waypointPeter", -3, 3);
	}

	[Fact]
	public void Slide_stops_on_water_and_missing_blocks_for_Milton_but_not_Peter ()
	{
		Level (() => {
			Make ("water", "BlockWater", -3, 1);
			Make ("gap", "BlockNotPresent", 3, 2);
		});
		Press ("Vertical", 1);
		Cell ("waypointPeter", -3, 3);
		Release (OuyaButton.O);
		Press ("Vertical", 1);
		Cell ("waypointMilton", 3, 1);
	}

	[Fact]
	public void Slide_with_no_block_ahead_stops_after_51_steps ()
	{
		Level (() => Object.Destroy (GameObject.FindGameObjectsWithTag ("Block").First (b => b.transform.position.x == -3 && b.transform.position.z == -4)));
		Press ("Vertical", -1, 1);
		Cell ("waypointPeter", -3, -54);
	}

	[Fact]
	public void Swipe_makes_one_move_per_swipe ()
	{
		Level ();
		Touch (TouchPhase.Began, 600, 300);
		Touch (TouchPhase.Moved, 700, 305);
		Cell ("waypointPeter", 3, -3);
		for (int i = 0; i < 100; i++) Touch (TouchPhase.Stationary, 700, 305);
		Touch (TouchPhase.Moved, 700, 500);
		Cell ("waypointPeter", 3, -3);
		Touch (TouchPhase.Ended, 700, 500);
		Touch (TouchPhase.Began, 700, 300);
		Touch (TouchPhase.Moved, 705, 500);
		Cell ("waypointPeter", 3, 3);
		Assert.Equal (2, M.totalMoves);
	}

	[Fact]
	public void Job2_single_character_slide_and_pointer ()
	{
		Load ("level", () => {
			Make ("target", null, 0, 0);
			Make ("pointer", null, 0, 0);
			Make ("Block", "Block", -2, 0);
			Make ("Block", "Block", 0, 3);
			getBlockPositionsMulti g = Make ("mover", null, 0, 0, typeof (getBlockPositionsMulti)).GetComponent<getBlockPositionsMulti> ();
			g.target = Find ("target");
			g.pointer = Find ("pointer");
		});
		Press ("Horizontal", -1, 0, "Vertical", 1);
		Cell ("mover", 0, 0);
		Touch (TouchPhase.Began, 600, 300);
		Touch (TouchPhase.Ended, 610, 380);
		Cell ("mover", 0, 2);
		Press ("Horizontal", 1, 0);
		Cell ("mover", 0, 2);
		Find ("target").transform.position = At ("mover");
		Press ("Horizontal", 1, 0);
		Cell ("mover", 51, 2);
		Get<getBlockPositionsMulti> ("mover").rotatePointer ("left");
		Assert.Equal (270, Mathf.Round (Find ("pointer").transform.eulerAngles.y));
	}

	[Fact]
	public void Job3_switch_character_by_gamepad_and_icon_only_to_those_present ()
	{
		Level ();
		Release (OuyaButton.O, 80);
		Assert.Equal ("waypointMilton", M.currentPlayer);
		Assert.Equal (new [] { "flip", "idle" }, Played ("playerMilton"));
		Release (OuyaButton.Y);
		Assert.Equal ("waypointMilton", M.currentPlayer);
		Assert.Contains (Host.drawn, d => d.image == M.tuckerIconInactive && !d.button);
		Host.Click (1088, 360);
		Host.Frame ();
		Assert.Equal ("waypointPeter", M.currentPlayer);
	}

	[Fact]
	public void Job4_tutorial_tip_freezes_until_A_or_O ()
	{
		foreach (OuyaButton b in new [] { OuyaButton.A, OuyaButton.O }) {
			Level (() => { M.tipA1 = Scenes.Tex ("tipA1"); SecondGUIPass (); }, "levelA1");
			Assert.Equal (0, Time.timeScale);
			Assert.True (Drew (M.tipA1));
			Release (b);
			Assert.Equal (1, Time.timeScale);
			Assert.Equal ("waypointPeter", M.currentPlayer);
			Host.Frame ();
			Assert.False (Drew (M.tipA1));
		}
	}

	[Fact]
	public void Job5_a_mob_costs_three_hearts_at_once_and_the_level_reloads ()
	{
		Level ();
		Host.Frames (100);
		mcp before = M;
		Press ("Horizontal", 1, 0);
		for (int i = 0; i < 100 && M == before; i++) Host.Frame ();
		Assert.Equal (0, before.peterHealth);
		Assert.NotEqual (before, M);
		Assert.Equal ("levelB2", Application.loadedLevelName);
	}

	[Fact]
	public void Damage_waits_two_seconds_an_enemy_costs_one_and_hearts_follow_the_current_character ()
	{
		Level (() => Make ("crab", "Enemy", -3, 2, typeof (SphereCollider)));
		Press ("Horizontal", 1);
		Assert.Equal (3, M.peterHealth);
		Press ("Horizontal", -1);
		Host.Frames (100);
		Press ("Vertical", 1);
		Assert.Equal (2, M.peterHealth);
		Assert.Equal (2, Host.drawn.Count (d => d.image == M.heartIcon));
		Release (OuyaButton.O);
		Assert.Equal (3, Host.drawn.Count (d => d.image == M.heartIcon));
	}

	[Fact]
	public void Job6_pause_menu_opens_after_escapeCount_frames_and_resumes_restarts_or_leaves ()
	{
		Host.Register ("levelGroups", () => { });
		Level ();
		Release (OuyaButton.A);
		Assert.False (M.paused);
		Host.Frames (190);
		Release (OuyaButton.A);
		Assert.True (M.paused);
		Assert.Equal (0, Time.timeScale);
		Release (OuyaButton.A);
		Assert.False (M.paused);
		Release (OuyaButton.A);
		mcp before = M;
		Release (OuyaButton.U);
		Assert.NotEqual (before, M);
		Assert.Equal (1, Time.timeScale);
		M.escapeCount = 0;
		Host.Frames (2);
		Release (OuyaButton.A);
		Release (OuyaButton.Y);
		Assert.Equal ("levelGroups", Application.loadedLevelName);
		Assert.Equal ("groupB", PlayerPrefs.GetString ("lastGroup"));
	}

	[Fact]
	public void Pause_Y_in_a_tenth_level_stores_its_group ()
	{
		Host.Register ("levelGroups", () => { });
		Level (null, "levelC10");
		M.escapeCount = 0;
		Host.Frames (2);
		Release (OuyaButton.A);
		Release (OuyaButton.Y);
		Assert.Equal ("groupC", PlayerPrefs.GetString ("lastGroup"));
	}

	[Fact]
	public void Job7_Tucker_aims_with_L3_and_fires_where_he_is_turned ()
	{
		Level (() => {
			Scenes.Character ("Tucker", 0, 0, Scenes.Particle ());
			M.fireEnabled = true;
			M.projectile = Host.Prefab ("projectile");
			SecondGUIPass ();
		});
		Release (OuyaButton.Y);
		Release (OuyaButton.L3, 2);
		Assert.True (M.firePaused);
		Assert.Equal (0, Time.timeScale);
		Release (OuyaButton.U);
		Assert.False (M.firePaused);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (270, Mathf.Round (Find ("playerTucker").transform.eulerAngles.y));
		Assert.Equal (270, Mathf.Round (Find ("projectile(Clone)").transform.eulerAngles.y));
		Assert.Equal ("waypointTucker", M.currentPlayer);
		// L3 cancels aiming once it has been open ten seconds, though time stands still.
		Release (OuyaButton.L3);
		Host.Frames (11, 1);
		Release (OuyaButton.Y);
		Release (OuyaButton.L3);
		Assert.True (M.firePaused);
		// With timeScale 0, the scaled deltaTime adds nothing, so only time that ignores timeScale
		// can reach ten seconds.
		Host.Frames (11, 1);
		Release (OuyaButton.L3);
		Assert.False (M.firePaused);
		Assert.Equal (1, Time.timeScale);
	}

	/// <summary>OnGUI runs more than once a frame in the engine: a second pass after mcp's own.</summary>
	class GUIPass : MonoBehaviour
	{
		/// <summary>
		/// Runs M.OnGUI again in the same frame.
		/// </summary>
		public void OnGUI () { M.OnGUI (); }
	}

	static void SecondGUIPass () { Make ("guiPass", null, 0, 0, typeof (GUIPass)); }

	[Fact]
	public void Job8_a_bone_is_taken_once_with_its_particle ()
	{
		Level ();
		Press ("Vertical", 1);
		Assert.Equal (1, M.boneScore);
		Assert.Null (Find ("bone"));
		Assert.NotNull (Find ("sparkle(Clone)"));
	}

	[Fact]
	public void Job9_key_and_goal_finish_the_level_and_store_its_results ()
	{
		Level (SecondGUIPass);
		// The stick held on past the slide's end still counts one move.
		for (int i = 0; i < 120; i++) { Host.Axis ("Vertical", 1); Host.Frame (); }
		// This slide ends the level after two moves, storing rating 3, the bones, both goal flags,
		// the level's name, levelB3 as the next level, and gotSteak 0.
		Press ("Horizontal", 1, 150);
		Assert.Equal ("levelComplete", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("levelB2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("totalBones"));
		Assert.Equal ("groupB", PlayerPrefs.GetString ("lastGroup"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lastBonesWin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lastMovesWin"));
		Assert.Equal ("levelB2", PlayerPrefs.GetString ("lastLevelName"));
		Assert.Equal ("levelB3", PlayerPrefs.GetString ("nextLevel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gotSteak"));
	}

	[Fact]
	public void A_third_move_loses_the_moves_goal ()
	{
		Level ();
		// With four moves in all the moves goal is missed, so the rating drops to 2 while the
		// bones goal holds.
		Press ("Vertical", 1);
		Press ("Vertical", -1);
		Press ("Vertical", 1);
		Press ("Horizontal", 1, 150);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelB2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("lastMovesWin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lastBonesWin"));
	}

	[Fact]
	public void Rating_is_4_for_moves_alone_and_kept_with_neither_goal ()
	{
		// Setting finished directly skips reaching the goal. With bonesGoal 5 unmet the rating is
		// 4 from moves alone. Adding totalMoves 9 means neither goal holds, and the stored 1 is
		// left as it was.
		Level ();
		M.bonesGoal = 5;
		M.finished = true;
		Host.Frame ();
		Assert.Equal (4, PlayerPrefs.GetInt ("levelB2"));
		Level ();
		PlayerPrefs.SetInt ("levelB2", 1);
		M.bonesGoal = 5;
		M.totalMoves = 9;
		M.finished = true;
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("levelB2"));
	}

	[Fact]
	public void The_key_is_taken_once_and_the_goal_finishes_only_for_its_carrier ()
	{
		// Milton takes the key, so Peter's later arrival at (3, 3) finishes nothing and the key
		// stays with Milton.
		Level ();
		Release (OuyaButton.O);
		Press ("Vertical", 1);
		Assert.False (M.finished);
		Press ("Horizontal", -1);
		Assert.Equal ("playerMilton", M.hasKey);
		Release (OuyaButton.U);
		Press ("Vertical", 1);
		Press ("Horizontal", 1);
		Cell ("waypointPeter", 3, 3);
		Assert.Equal ("playerMilton", M.hasKey);
		Assert.False (M.finished);
	}

	[Fact]
	public void Job23_fps_reports_the_averaged_rate_each_interval ()
	{
		Level ();
		// Twenty-five steps of 0.04 make one second, so the averaged rate is 25.
		Host.Frames (25, 0.04f);
		Assert.Equal (25, M.fps);
	}

	class AnimationEvents : MonoBehaviour
	{
		public void OnGUI () { M.ouyaButtons (); }
	}

	[Fact]
	public void Job24_level_helpers ()
	{
		Host.Register ("levelB3", () => { });
		Level (() => {
			Scenes.Character ("Tucker", 0, 0, Scenes.Particle ());
			Make ("events", null, 0, 0, typeof (AnimationEvents));
		});
		M.keepPlayersIdling ();
		Assert.Equal ("idle", Played ("playerTucker").Single ());
		M.boneScore = 2;
		M.animateBoneScore ();
		M.animateBoneScore ();
		M.animateBoneScore ();
		Assert.Equal (2, M.currBoneScore);
		M.fullPlayerPrefs ();
		Assert.Equal (1, PlayerPrefs.GetInt ("levelJ10"));
		M.resetPlayerPrefs ();
		Assert.Equal (0, PlayerPrefs.GetInt ("gotSteakJ6"));
		Host.Frame ();
		Assert.Equal ("levelB2", Application.loadedLevelName);
		Host.Key (KeyCode.H);
		Host.Frame ();
		Assert.Equal ("levelB3", Application.loadedLevelName);
	}
}
