/*
 * Drives level scripts through scenes built in code and checks what they do over simulated frames.
 * Each test hands a build lambda to Level or Load, which makes GameObjects, wires their script
 * fields and registers the scene. It then steps Host frame by frame, feeds axes, buttons, touches
 * or clicks, and asserts on positions, tags, PlayerPrefs and the names of animations played.
 * Child, Waypoints and Route are shared helpers that several tests use to build hierarchies and
 * patrol rings and to record patrol order. The base class resets Host for every test and fails any
 * test in which a script threw.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 22 and 25: the level-complete screen and the objects of a level.</summary>
public class ObjectTests : SceneTest
{
	/// <summary>
	/// Makes the object with no parent first and then attaches it. The x and z therefore set its
	/// position before it joins the hierarchy, and the tests always pass the parent's coordinates
	/// or a point beside it.
	/// </summary>
	static GameObject Child (string name, GameObject parent, float x, float z, params System.Type [] components)
	{
		GameObject go = Make (name, null, x, z, components);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Builds a ring of six waypoints named wp1 to wp6 and assigns each one by reflection to the
	/// script's field of the same name. T must declare public fields wp1 to wp6, because GetField
	/// returns null for a missing field and SetValue would then throw. The array is returned so a
	/// caller can pick a start point, as the crab does with wp1.
	/// </summary>
	static GameObject [] Waypoints<T> (T script, float size) where T : Component
	{
		// Each row is an (x, z) pair in wp1 to wp6 order. With size 8, wp1 sits at (0, 8), wp2 at
		// (8, 8) and wp6 at (-8, 0).
		float [,] at = { { 0, size }, { size, size }, { size, 0 }, { size, -size }, { 0, -size }, { -size, 0 } };
		var wps = new GameObject [6];
		for (int i = 0; i < 6; i++) {
			wps [i] = Make ("wp" + (i + 1), null, at [i, 0], at [i, 1], typeof (SphereCollider));
			wps [i].GetComponent<SphereCollider> ().radius = 1;
			// Binding by name means two scripts in one scene each get their own objects, all named
			// wp1 to wp6. Route compares names only, so this duplication does no harm there.
			typeof (T).GetField ("wp" + (i + 1)).SetValue (script, wps [i]);
		}
		return wps;
	}

	/// <summary>The order in which a patrol takes its targets over the given frames.</summary>
	static string Route (System.Func<GameObject> target, int frames)
	{
		// Starts empty and appends a name only when the target changes. Holding one target for
		// many frames therefore yields one entry, for example "wp1wp2".
		string route = "";
		for (int i = 0; i < frames; i++) {
			// The frame runs before the target is read, so the first entry is the target after one
			// update.
			Host.Frame ();
			if (!route.EndsWith (target ().name)) route += target ().name;
		}
		// Callers take the first 21 characters, which is seven three-character names: a full lap
		// back to wp1. If fewer names are collected, Substring throws and the test fails before
		// Assert.Equal runs.
		return route;
	}

	[Fact]
	public void Job10_level_complete_shows_the_results_and_its_buttons_load ()
	{
		foreach (string level in new [] { "levelB2", "levelB3", "levelGroups" }) Host.Register (level, () => { });
		PlayerPrefs.SetInt ("lastBonesWin", 1);
		PlayerPrefs.SetInt ("gotSteak", 1);
		PlayerPrefs.SetString ("lastLevelName", "levelB2");
		PlayerPrefs.SetString ("nextLevel", "levelB3");
		// Pairs each button with the level it must load. Given these prefs, A and O go to
		// nextLevel, U goes back to lastLevelName and Y goes to levelGroups.
		var expected = new [] { (OuyaButton.A, "levelB3"), (OuyaButton.U, "levelB2"), (OuyaButton.Y, "levelGroups"), (OuyaButton.O, "levelB3") };
		foreach (var (button, level) in expected) {
			// The screen is rebuilt for every button, because the previous Release has already
			// loaded another level.
			Load ("levelComplete", Scenes.LevelComplete);
			// One frame lets the screen read the prefs before its materials and animation are
			// checked.
			Host.Frame ();
			// With lastBonesWin set to 1, bone2 must show gold while bone3 stays plain.
			Assert.Equal ("goldBone", Find ("bone2").renderer.sharedMaterial.name);
			Assert.Equal ("plainBone", Find ("bone3").renderer.sharedMaterial.name);
			Assert.Equal ("default", Played ("steakPlane").Single ());
			Release (button);
			Assert.Equal (level, Application.loadedLevelName);
		}
		Load ("levelComplete", Scenes.LevelComplete);
		Host.Frame ();
		// The reload plane is hit through a click at its projected screen point, not through a
		// controller button.
		ClickOn ("uiPlaneReload");
		Assert.Equal ("levelB2", Application.loadedLevelName);
	}

	[Fact]
	public void Job11_a_player_frees_the_steakosaurus_which_gallops_its_round_and_eats_enemies ()
	{
		Level (() => {
			// The steakosaurus and its cage share the cell (-1, -3), which the player reaches by
			// sliding right.
			steakosaurus s = Make ("steakosaurus", null, -1, -3, typeof (SphereCollider), typeof (Animation), typeof (steakosaurus)).GetComponent<steakosaurus> ();
			s.cage = Make ("cage", null, -1, -3, typeof (Animation));
			// The particle and damage fields point at the same object.
			s.particle = s.damage = Scenes.Particle ();
			Waypoints (s, 8);
			// The alien sits exactly on wp1 at (0, 8) of the size-8 ring, so the gallop crosses
			// it.
			Make ("alien", "Enemy", 0, 8, typeof (SphereCollider));
		}, "levelB8");
		Press ("Horizontal", 1, 30);
		// The pref key carries the level name, which is why this scene is loaded as levelB8.
		Assert.Equal (1, PlayerPrefs.GetInt ("gotSteakB8"));
		Assert.True (M.gotSteakOnThisLevel);
		Assert.Equal ("gallop", Played ("steakosaurus").Single ());
		Assert.Equal ("default", Played ("cage").Single ());
		Assert.Equal ("wp1wp2wp3wp4wp5wp6wp1", Route (() => Get<steakosaurus> ("steakosaurus").target, 2000).Substring (0, 21));
		Assert.Null (Find ("alien"));
	}

	[Fact]
	public void Job12_a_teleporter_moves_the_player_to_the_other_sphere_and_the_slide_goes_on ()
	{
		teleporterMain master = null;
		Level (() => {
			master = Make ("teleporter", null, 0, 8, typeof (teleporterMain)).GetComponent<teleporterMain> ();
			teleporterSphere a = Make ("sphereA", null, -1, -3, typeof (SphereCollider), typeof (teleporterSphere)).GetComponent<teleporterSphere> ();
			teleporterSphere b = Make ("sphereB", null, 1, 1, typeof (SphereCollider), typeof (teleporterSphere)).GetComponent<teleporterSphere> ();
			a.otherTeleporter = b.gameObject;
			b.otherTeleporter = a.gameObject;
			a.master = b.master = master.gameObject;
			a.particle = b.particle = Scenes.Particle ();
		});
		Press ("Horizontal", 1, 150);
		// Peter ends at (3, 1), past sphereB at (1, 1), so the slide continues after the teleport.
		// Counting a single move shows that the jump adds none.
		Cell ("waypointPeter", 3, 1);
		Assert.True (Vector3.Distance (At ("playerPeter"), At ("waypointPeter")) < 0.2f);
		Assert.Equal (1, M.totalMoves);
		Assert.True (master.go);
		// A boulder facing a hair under 360 goes on forward, and its own exits re-arm the pair.
		GameObject boulder = Make ("boulder1", "BoulderParent", -1, -3, typeof (SphereCollider));
		boulder.transform.eulerAngles = new Vector3 (0, 359.6f, 0);
		Make ("boulderMovement1", null, 5, 5);
		Make ("boulderWaypoint1", null, 5, 5, typeof (getBlockPositions));
		// After one frame with the boulder on sphereA, its waypoint lands at (1, 3). That is
		// sphereB's (1, 1) plus two in z, so a yaw of 359.6 is treated as facing +z.
		Host.Frame ();
		Cell ("boulderWaypoint1", 1, 3);
		boulder.transform.position = At ("sphereB");
		Host.Frame ();
		boulder.transform.position = new Vector3 (20, 0, 20);
		Host.Frame ();
		Assert.True (master.go);
		// Each teleport needs two exits again: the pair stays off while Peter stands in the receiver.
		Make ("Block", "Block", -2, -3);
		// Sliding back in -x from (3, 1) passes through the teleporter and leaves Peter on
		// sphereA's cell, with the Block at (-2, -3) just beyond it.
		Press ("Horizontal", -1, 150);
		Cell ("waypointPeter", -1, -3);
		Assert.False (master.go);
	}

	[Fact]
	public void Job13_a_player_on_the_switch_opens_the_gate_and_leaving_closes_it ()
	{
		Level (() => {
			// The gate is a child of the block that carries the Block tag. Opening it is observed
			// through that parent's tag.
			GameObject gate = Child ("gate", Make ("gateBlock", "Block", 3, 1), 3, 1, typeof (Animation));
			Make ("switch", null, -3, 3, typeof (SphereCollider), typeof (switchTrigger)).GetComponent<switchTrigger> ().gate = gate;
		});
		Press ("Vertical", 1);
		// A tag of EditorOnly takes the gate block out of the Block tag, which is the open state.
		Assert.Equal ("EditorOnly", Find ("gateBlock").tag);
		Release (OuyaButton.O);
		Press ("Vertical", 1);
		Cell ("waypointMilton", 3, 3);
		Release (OuyaButton.U);
		Press ("Vertical", -1);
		Assert.Equal ("Block", Find ("gateBlock").tag);
		// The boulder is placed on the switch cell at (-3, 3). Once the character steps off, the
		// boulder alone must hold the gate open.
		Make ("boulder", "Boulder", -3, 3, typeof (SphereCollider));
		Press ("Vertical", 1);
		Press ("Vertical", -1);
		Assert.Equal ("EditorOnly", Find ("gateBlock").tag);
		// Only one close is recorded. Leaving the switch while the boulder stays on it plays
		// nothing.
		Assert.Equal (new [] { "open", "close", "open" }, Played ("gate"));
	}

	[Fact]
	public void Job14_Milton_facing_a_boulder_pushes_it_to_the_next_block_and_a_present_pushes_too ()
	{
		Level (() => {
			GameObject wp = Make ("boulderWaypoint1", "wpBlock", 0, 0);
			GameObject body = Make ("boulder1", "Boulder", 0, 0, typeof (boulderPointConstrain));
			body.GetComponent<boulderPointConstrain> ().target = wp;
			foreach (string side in new [] { "leftSphere", "rightSphere" }) {
				// The push spheres sit 0.5 either side of the boulder, with a radius of 0.3.
				boulderWaypoint push = Child (side, body, side == "leftSphere" ? -0.5f : 0.5f, 0, typeof (SphereCollider), typeof (boulderWaypoint)).GetComponent<boulderWaypoint> ();
				push.GetComponent<SphereCollider> ().radius = 0.3f;
				push.waypoint = wp;
				push.dust = Host.Prefab ("dust");
			}
			GameObject present = Make ("presentBoulder", null, 0, -6);
			boulderWaypointTryToBounceOffEachOther left = Child ("leftSphere", present, -0.5f, -6, typeof (SphereCollider), typeof (boulderWaypointTryToBounceOffEachOther)).GetComponent<boulderWaypointTryToBounceOffEachOther> ();
			left.waypoint = Make ("presentWaypoint", null, 0, -6);
			left.dust = Host.Prefab ("presentDust");
			Make ("Block", "Block", 3, -6);
			Make ("gift", "Present", -3, -8, typeof (SphereCollider));
		});
		// This button switches control to Milton, whose cell is then checked.
		Release (OuyaButton.O);
		Press ("Horizontal", -1, 150);
		Cell ("waypointMilton", 1, 0);
		// The boulder's waypoint and the boulder end at x -3, one step short of the block at (-4,
		// 0) that the shared level supplies. Milton stops at x 1, next to where the boulder
		// started.
		Cell ("boulderWaypoint1", -3, 0);
		Cell ("boulder1", -3, 0);
		Assert.NotNull (Find ("dust(Clone)"));
		// Moving the gift to (-1, -6) overlaps the present's left sphere at x -0.5. The push then
		// stops at x 2, just short of the Block at (3, -6).
		Find ("gift").transform.position = new Vector3 (-1, 0, -6);
		Host.Frame ();
		Cell ("presentWaypoint", 2, -6);
		Assert.NotNull (Find ("presentDust(Clone)"));
		// With no block ahead a push stops after 51 steps.
		foreach (GameObject b in GameObject.FindGameObjectsWithTag ("Block").Where (b => (b.transform.position.x == -4 && b.transform.position.z == 0) || b.transform.position.z == -6))
			Object.Destroy (b);
		Press ("Horizontal", -1, 150);
		// Without a block the push runs 51 one-unit steps: -3 - 51 = -54.
		Cell ("boulderWaypoint1", -54, 0);
		// The gift is moved away and back so that the present sees a new touch and another push: 2
		// + 51 = 53.
		Find ("gift").transform.position = new Vector3 (-3, 0, -8);
		Host.Frame ();
		Find ("gift").transform.position = new Vector3 (-1, 0, -6);
		Host.Frame ();
		Cell ("presentWaypoint", 53, -6);
	}

	[Fact]
	public void Job15_a_tap_cracks_the_block_and_a_second_breaks_it ()
	{
		Load ("level", () => {
			Scenes.MainCamera ();
			breakableBlock b = Make ("crate", null, 0, -2, typeof (SphereCollider), typeof (breakableBlock)).GetComponent<breakableBlock> ();
			b.block1 = Make ("block1", null, 0, -2, typeof (Renderer));
			b.block2 = Make ("block2", null, 0, -2, typeof (Renderer));
			b.broken = Host.Prefab ("broken");
		});
		Host.Frame ();
		TouchOn ("crate", TouchPhase.Began);
		// The first tap hides block1 and leaves block2 visible.
		Assert.False (Find ("block1").renderer.enabled);
		Assert.True (Find ("block2").renderer.enabled);
		TouchOn ("crate", TouchPhase.Began);
		// A second Began touch alone does not break the crate. It is gone only after an Ended
		// touch and a click.
		Assert.NotNull (Find ("crate"));
		TouchOn ("crate", TouchPhase.Ended);
		ClickOn ("crate");
		Assert.Null (Find ("crate"));
		// The broken prefab is placed at y -0.5.
		Assert.Equal (-0.5f, At ("broken(Clone)").y);
	}

	[Fact]
	public void Job16_dynamite_carried_to_the_boss_trigger_kills_the_boss_at_its_x_and_a_new_one_spawns ()
	{
		// Each pass builds a fresh scene with Level. Only the boss's x changes, 0 or 1.
		foreach (float bossX in new [] { 0f, 1f }) {
			Level (() => {
				GameObject particle = Scenes.Particle ();
				dynamite d = Make ("dynamitePrefab", null, -3, -1, typeof (SphereCollider), typeof (dynamite)).GetComponent<dynamite> ();
				d.particle = d.explosionParticle = particle;
				Make ("snakeTrigger1a", "Boss Trigger", -3, 2, typeof (SphereCollider));
				Make ("snakeBossPrefab1", null, bossX, 8);
				GameObject prefab = Host.Prefab ("dynamitePrefab");
				prefab.AddComponent<dynamite> ();
				Make ("spawner", null, 0, -8, typeof (dynamiteSpawner)).GetComponent<dynamiteSpawner> ().dynamite = prefab;
			});
			Press ("Vertical", 1);
			// Walking the dynamite onto the Boss Trigger at (-3, 2) records "boss" as what it
			// reached.
			Assert.Equal ("boss", Get<dynamite> ("dynamitePrefab").gotten);
			Host.Frames (150);
			Assert.Null (Find ("dynamitePrefab"));
			// The boss is destroyed only when it stands at x 0. At x 1 it survives the explosion.
			Assert.Equal (bossX != 0, Find ("snakeBossPrefab1") != null);
			// The spawner replaces the used dynamite with a clone at its own cell (0, -8).
			Cell ("dynamitePrefab(Clone)", 0, -8);
		}
	}

	[Fact]
	public void Job17_patrols_steer_round_their_waypoints_and_the_crab_jumps_on_a_block ()
	{
		Load ("level", () => {
			Waypoints (Make ("ufo", null, 0, 0, typeof (SphereCollider), typeof (alien)).GetComponent<alien> (), 8);
			crab c = Make ("crab", null, 0, 0, typeof (SphereCollider), typeof (Animation), typeof (crab)).GetComponent<crab> ();
			// The crab starts aiming at wp1 at (0, 6), with the rock tagged Block at (0, 3) in its
			// way.
			c.target = Waypoints (c, 6) [0];
			Make ("rock", "Block", 0, 3, typeof (SphereCollider));
		});
		Assert.Equal ("wp1wp2wp3wp4wp5wp6wp1", Route (() => Get<alien> ("ufo").target, 2000).Substring (0, 21));
		// Meeting the rock makes the crab play jump first and then walk.
		Assert.Equal ("jumpwalk", string.Concat (Played ("crab").Take (2)));
	}

	[Fact]
	public void Job18_vanHyde_fires_at_the_current_character_once_the_last_bullet_is_gone ()
	{
		vanHyde v = null;
		Level (() => {
			v = Make ("vanHyde", null, 0, 8, typeof (Animation), typeof (vanHyde)).GetComponent<vanHyde> ();
			GameObject part = v.gameObject;
			foreach (string name in "pelvis/spine1/armBase/rightClavicle/rightShoulder/rightElbow/rightWrist/gun/vanHydeFire".Split ('/'))
				part = Child (name, part, 0, 8);
			v.particle = Scenes.Particle ();
			v.bulletPrefab = Host.Prefab ("bullet");
			v.bulletPrefab.AddComponent<SphereCollider> ();
			v.bulletPrefab.AddComponent<bulletMovement> ().particle = Host.Prefab ("burst");
		});
		Host.Frames (115);
		GameObject first = v.bullet;
		// The first shot aims at playerPeter, the character in control at the start.
		Assert.Equal (Find ("playerPeter"), first.GetComponent<bulletMovement> ().target);
		Assert.Equal ("fire", Played ("vanHyde") [0]);
		Host.Frames (150);
		// Uses == rather than Assert.Null, because Unity's overloaded == reports a destroyed
		// object as null while the C# reference is still set.
		Assert.True (first == null);
		Assert.NotNull (Find ("burst(Clone)"));
		Assert.True (v.bullet == null);
		Host.Frames (130);
		// Another bullet appears only after the previous one is gone plus more frames. The field
		// is null in between.
		Assert.NotNull (v.bullet);
	}

	[Fact]
	public void A_bullet_that_meets_nothing_dies_after_its_timer ()
	{
		Load ("level", () => Make ("bullet", null, 0, 0, typeof (bulletMovement)).GetComponent<bulletMovement> ().target = Make ("far", null, 0, 100));
		// The bullet is still present after 249 frames and gone by 251, which brackets its
		// lifetime.
		Host.Frames (249);
		Assert.NotNull (Find ("bullet"));
		Host.Frames (2);
		Assert.Null (Find ("bullet"));
	}

	[Fact]
	public void Job19_the_doomasaur_tail_tracks_slams_and_tracks_again ()
	{
		doomasaurTail tail = null;
		Level (() => {
			GameObject controller = Make ("posController", null, 0, 6);
			GameObject follow = Make ("posFollow", null, 0, 6, typeof (aimAtWaypoint));
			follow.GetComponent<aimAtWaypoint> ().target = controller;
			tail = Make ("tail", null, 0, 6, typeof (Animation), typeof (doomasaurTail)).GetComponent<doomasaurTail> ();
			tail.posController = controller;
			tail.posFollow = follow;
		});
		Host.Frames (60);
		// After 60 frames the tracked controller has moved to x -3, and the tail follows
		// posFollow's x.
		Assert.Equal (-3, At ("posController").x);
		Assert.Equal (At ("posFollow").x, At ("tail").x);
		Host.Frames (30);
		Assert.Equal ("slam", tail.mode);
		// While slamming, the follower stops aiming. It resumes once the tail is idle again.
		Assert.False (Get<aimAtWaypoint> ("posFollow").doAim);
		Host.Frames (60);
		Assert.Equal ("idle", tail.mode);
		Assert.True (Get<aimAtWaypoint> ("posFollow").doAim);
		Assert.Equal (new [] { "slam", "idle" }, Played ("tail"));
	}

	[Fact]
	public void Job20_hazards_erupt_fall_and_explode ()
	{
		Load ("level", () => {
			Scenes.MainCamera ();
			Make ("cameraShake", null, 0, 0, typeof (Animation));
			volcanoScript v = Make ("volcano", null, 0, 20, typeof (Animation), typeof (volcanoScript)).GetComponent<volcanoScript> ();
			Child ("joint1", v.gameObject, 0, 21);
			v.explosion = Host.Prefab ("lava");
			v.explosionOffset = 2;
			volcanoScriptMainMenu m = Make ("volcanoPrefab", null, 5, 20, typeof (Animation), typeof (volcanoScriptMainMenu)).GetComponent<volcanoScriptMainMenu> ();
			Child ("joint1Volcano", m.gameObject, 5, 20);
			m.explosion = Host.Prefab ("menuLava");
			Make ("icicle", null, 0, 30, typeof (Animation), typeof (fallingIcicle));
			fallingIcicleExplosion tip = Child ("tip", Child ("rock", Make ("fallingAsteroidPrefab", null, 0, 40), 0, 40), 0, 40, typeof (SphereCollider), typeof (fallingIcicleExplosion)).GetComponent<fallingIcicleExplosion> ();
			tip.explosion = Host.Prefab ("crash");
			tip.explosionFire = Host.Prefab ("fire");
			Make ("ground", "Plane", 0, 43, typeof (SphereCollider));
			iceExplode ice = Make ("ice", null, 10, 0, typeof (SphereCollider), typeof (Animation), typeof (iceExplode)).GetComponent<iceExplode> ();
			ice.particle = Host.Prefab ("shards");
			Make ("platform", null, 20, 0, typeof (SphereCollider), typeof (fallWhenTouched));
			Make ("mine", null, 30, 0, typeof (SphereCollider), typeof (explosion)).GetComponent<explosion> ().particle = Host.Prefab ("boom");
			Make ("snake", "Snake", 10, 5, typeof (SphereCollider));
			Make ("hiker", "Player", 20, 5, typeof (SphereCollider));
		});
		Host.Frames (51);
		// The lava clone takes joint1's x and z, (0, 21), and uses explosionOffset 2 as its y.
		Assert.Equal (new Vector3 (0, 2, 21).ToString (), At ("lava(Clone)").ToString ());
		Assert.Equal (new [] { "default" }, Played ("volcano"));
		// The menu volcano spawns at its joint's x of 5.
		Assert.Equal (5, At ("menuLava(Clone)").x);
		Assert.Equal (new [] { "default" }, Played ("icicle"));
		// A tip at z 42.5 overlaps the ground plane at z 43. The snake is moved onto the ice and
		// the hiker onto the platform in the same frame.
		Find ("tip").transform.position = new Vector3 (0, 0, 42.5f);
		Find ("snake").transform.position = new Vector3 (10, 0, 0);
		Find ("hiker").transform.position = new Vector3 (20, 0, 0);
		Host.Frame ();
		Assert.NotNull (Find ("crash(Clone)"));
		Assert.NotNull (Find ("fire(Clone)"));
		// The ice shards spawn at y 1, and the camera shake plays idle and then default.
		Assert.Equal (1, At ("shards(Clone)").y);
		Assert.Equal (new [] { "idle", "default" }, Played ("cameraShake"));
		Assert.Equal (new [] { "default" }, Played ("ice"));
		Find ("hiker").transform.position = new Vector3 (30, 0, 0);
		Host.Frames (99);
		// The platform stays at y 0 for 100 frames after it is touched and has dropped by 103.
		Assert.Equal (0, At ("platform").y);
		// The mine's boom spawns at the hiker's position. Positions are compared as formatted
		// strings, so float noise below that precision does not fail.
		Assert.Equal (At ("hiker").ToString (), At ("boom(Clone)").ToString ());
		Host.Frames (3);
		Assert.True (At ("platform").y < 0);
		Host.Frames (50);
		// The icicle comes to rest at y -0.42.
		Assert.Equal (-0.42f, At ("icicle").y);
	}

	[Fact]
	public void Job21_the_mob_and_timed_animations ()
	{
		Load ("level", () => {
			Scenes.MainCamera ();
			Make ("mob", null, 0, 0, typeof (SphereCollider), typeof (tasuketeMobCollisions));
			Make ("wall", "Block", 0, 5, typeof (SphereCollider));
			Make ("car", "Destroyable", 5, 0, typeof (SphereCollider));
			Make ("mobShow", null, 0, 0, typeof (Animation), typeof (tasuketeDelay)).GetComponent<tasuketeDelay> ().delay = 1;
			trainDelay train = Make ("train", null, 0, 0, typeof (Animation), typeof (trainDelay)).GetComponent<trainDelay> ();
			train.delay = 1;
			train.newDelay = 2;
			Make ("door", null, 0, 0, typeof (Animation));
			Make ("doorTrigger", null, 10, 0, typeof (SphereCollider), typeof (triggerAnimation)).GetComponent<triggerAnimation> ().target = Find ("door");
			Make ("hiker", "Player", 10, 5, typeof (SphereCollider));
			Make ("bridge", null, 0, 0, typeof (Animation), typeof (playCollapseOnSwipe));
		});
		Host.Frame ();
		// The wall and the car are moved onto the mob in one frame. The wall, tagged Block, is
		// destroyed and the car, tagged Destroyable, is pushed to z -11.
		Find ("wall").transform.position = Find ("car").transform.position = Vector3.zero;
		Find ("hiker").transform.position = new Vector3 (10, 0, 0);
		Host.Frame ();
		Assert.Null (Find ("wall"));
		Assert.Equal (-11, At ("car").z);
		Assert.Single (Played ("door"));
		// The totals so far are 47 frames with no train play, 197 frames with one and 257 frames
		// with two, for delay 1 and newDelay 2.
		Host.Frames (45);
		Assert.Empty (Played ("train"));
		Host.Frames (150);
		Assert.Single (Played ("train"));
		Host.Frames (60);
		Assert.Equal (2, Played ("train").Length);
		Assert.Single (Played ("mobShow"));
		Assert.Empty (Played ("bridge"));
		// Any touch plays collapse on the bridge, even one away from it at (10, 10).
		Touch (TouchPhase.Began, 10, 10);
		Assert.Equal ("collapse", Played ("bridge").Single ());
	}

	[Fact]
	public void Job22_camera_and_followers ()
	{
		Level (() => {
			cameraChange change = Make ("cameraZone", null, -3, 0, typeof (SphereCollider), typeof (cameraChange)).GetComponent<cameraChange> ();
			change.target = Find ("Main Camera");
			change.targetAim = Find ("goal");
			change.xPos = 5;
			change.yPos = 9;
			Make ("ring", null, 0, 0, typeof (circleMove));
			Make ("arrow", null, 0, -10, typeof (aimConstrain)).GetComponent<aimConstrain> ().aim = Find ("key");
			Make ("fan", null, 0, 0, typeof (constantRotate));
			Make ("river", null, 0, 0, typeof (Renderer), typeof (textureScaleVertical)).renderer.material = new Material { name = "water" };
		});
		Press ("Vertical", 1);
		// Entering the zone puts the camera at xPos 5 and yPos 9 and turns it toward goal.
		Assert.Equal (new Vector3 (5, 9, 0).ToString (), At ("Main Camera").ToString ());
		Assert.Equal (Quaternion.LookRotation (At ("goal") - At ("Main Camera")).eulerAngles.ToString (), Find ("Main Camera").transform.eulerAngles.ToString ());
		Assert.Equal (At ("playerPeter").ToString (), At ("ring").ToString ());
		// A rounded yaw of 0 means the arrow at (0, -10) faces +z toward the key.
		Assert.Equal (0, Mathf.Round (Find ("arrow").transform.eulerAngles.y));
		// 116 frames elapse in total: 15 from Level plus 101 from Press, at 0.02 s each. The fan
		// starts at 45° and turns -250° per second, so 45 - 580 + 720 = 185.
		Assert.Equal (Mathf.Round (45 - 250 * 0.02f * 116 + 360 * 2), Mathf.Round (Find ("fan").transform.eulerAngles.y));
		Material water = Find ("river").renderer.material;
		// Reading renderer.material yields a per-renderer instance, hence the " (Instance)"
		// suffix.
		Assert.Equal ("water (Instance)", water.name);
		// The texture scrolls 0.15 per second, so 0.15 × 0.02 × 116 = 0.348, checked to three
		// decimals.
		Assert.Equal (0.15f * 0.02f * 116, water.mainTextureOffset.y, 3);
	}

	[Fact]
	public void Job25_debug_scripts ()
	{
		var log = new StringWriter ();
		// Captures log output, replacing the base class's null writer, so the debug script's first
		// line can be read.
		Host.Log = log;
		Level (() => {
			Make ("debug", null, 0, 0, typeof (testMCP));
			GameObject cannon = Make ("cannon", null, 0, 0);
			Child ("def_cannonProjectile", Child ("grp_joints", cannon, 0, 0), 3, 4);
			Make ("marker", null, 0, 0, typeof (testGetJoint)).GetComponent<testGetJoint> ().a = cannon;
			Make ("target", null, 0, -2, typeof (SphereCollider), typeof (testRaycast)).GetComponent<testRaycast> ().particle = Host.Prefab ("hitMark");
		});
		Assert.StartsWith ("waypointPeter", log.ToString ());
		// The marker moves to the cannon's grp_joints/def_cannonProjectile child at (3, 4).
		Assert.Equal (new Vector3 (3, 0, 4).ToString (), At ("marker").ToString ());
		// A touch at a screen point that misses the target spawns no hit mark.
		Touch (TouchPhase.Began, 10, 700);
		Assert.Null (Find ("hitMark(Clone)"));
		TouchOn ("target", TouchPhase.Began);
		Assert.Equal (At ("target").ToString (), At ("hitMark(Clone)").ToString ());
	}
}
