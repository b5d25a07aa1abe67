using System;
using UnityEngine;

/// <summary>
/// Scenes built in code from the game's scripts, as the engine would hold them: the example's
/// level "levelB2" and "levelComplete".
/// </summary>
public static class Scenes
{
	/// <summary>An object at (x, 0, z) with the given components; a SphereCollider gets radius 0.5.</summary>
	public static GameObject Make (string name, string tag, float x, float z, params Type [] components)
	{
		var go = new GameObject (name);
		if (tag != null) go.tag = tag;
		go.transform.position = new Vector3 (x, 0, z);
		foreach (Type t in components) go.AddComponent (t);
		return go;
	}

	public static T Get<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }

	public static Texture2D Tex (string name) { return new Texture2D (64, 64) { name = name }; }

	/// <summary>A camera tagged MainCamera, ten units up, looking down with z up the screen.</summary>
	public static Camera MainCamera ()
	{
		GameObject cam = Make ("Main Camera", "MainCamera", 0, 0, typeof (Camera));
		cam.transform.position = new Vector3 (0, 10, 0);
		cam.transform.eulerAngles = new Vector3 (90, 0, 0);
		return cam.GetComponent<Camera> ();
	}

	/// <summary>"mcpPrefab" with mcp and fps.</summary>
	public static mcp Mcp (int bonesGoal, int perfectGoal, string nextLevel)
	{
		mcp m = Make ("mcpPrefab", null, 0, 0, typeof (mcp), typeof (fps)).GetComponent<mcp> ();
		m.bonesGoal = bonesGoal;
		m.perfectGoal = perfectGoal;
		m.nextLevel = nextLevel;
		m.heartIcon = Tex ("heart");
		m.peterIconActive = Tex ("peterIcon");
		m.miltonIconActive = Tex ("miltonIcon");
		m.tuckerIconActive = Tex ("tuckerIcon");
		m.tuckerIconInactive = m.miltonIconInactive = m.peterIconInactive = Tex ("iconInactive");
		m.pauseMenuBackground = Tex ("pauseMenu");
		m.backButton = Tex ("resume");
		m.restartButton = Tex ("restart");
		m.menuButton = Tex ("menu");
		return m;
	}

	/// <summary>
	/// "player{who}Prefab" holding "waypoint{who}" (getBlockPositions, its target the follower),
	/// "movement{who}" (aimAtWaypoint on the waypoint) and "player{who}" (tag Player, collider,
	/// death, getBone, Animation; it follows the movement object).
	/// </summary>
	public static GameObject Character (string who, float x, float z, GameObject particle)
	{
		GameObject prefab = Make ("player" + who + "Prefab", null, 0, 0);
		GameObject waypoint = Make ("waypoint" + who, null, x, z, typeof (getBlockPositions));
		GameObject movement = Make ("movement" + who, null, x, z, typeof (aimAtWaypoint));
		GameObject player = Make ("player" + who, "Player", x, z, typeof (SphereCollider), typeof (death), typeof (getBone), typeof (Animation), typeof (boulderPointConstrain));
		waypoint.transform.parent = movement.transform.parent = player.transform.parent = prefab.transform;
		waypoint.GetComponent<getBlockPositions> ().target = movement;
		movement.GetComponent<aimAtWaypoint> ().target = waypoint;
		player.GetComponent<boulderPointConstrain> ().target = movement;
		player.GetComponent<death> ().damageParticle = particle;
		player.GetComponent<getBone> ().particle = particle;
		return player;
	}

	public static GameObject Particle () { return Host.Prefab ("sparkle"); }

	/// <summary>
	/// A ring of Block cubes round x and z -3..3. Peter starts at (-3, -3), Milton at (3, 0); a Bone
	/// at (-3, 0), the key at (0, 3), the goal at (3, 3) and a mob at (3, -3).
	/// </summary>
	public static void Level ()
	{
		mcp m = Mcp (1, 2, "levelB3");
		MainCamera ();
		GameObject particle = Particle ();
		for (int i = -4; i <= 4; i++) {
			Make ("Block", "Block", i, -4);
			Make ("Block", "Block", i, 4);
			if (i > -4 && i < 4) {
				Make ("Block", "Block", -4, i);
				Make ("Block", "Block", 4, i);
			}
		}
		Character ("Peter", -3, -3, particle);
		Character ("Milton", 3, 0, particle);
		Make ("bone", "Bone", -3, 0, typeof (SphereCollider));
		Make ("key", null, 0, 3, typeof (SphereCollider), typeof (getKey)).GetComponent<getKey> ().particle = particle;
		Make ("goal", null, 3, 3, typeof (SphereCollider), typeof (goal));
		Make ("tasuketeMob", "tasuketeMob", 3, -3, typeof (SphereCollider));
	}

	/// <summary>levelCompleteControl with its three goDirect buttons, the two result bones and steakPlane.</summary>
	public static void LevelComplete ()
	{
		MainCamera ();
		levelCompleteControl control = Make ("levelCompleteControl", null, 0, 0, typeof (levelCompleteControl)).GetComponent<levelCompleteControl> ();
		control.goldBone = new Material { name = "goldBone" };
		string [] buttons = { "uiPlaneNext", "uiPlaneReload", "uiPlaneMenu" };
		buttonScript last = null;
		for (int i = 0; i < 3; i++) {
			buttonScript button = Make (buttons [i], null, i * 2 - 2, -2, typeof (SphereCollider), typeof (buttonScript), typeof (Animation)).GetComponent<buttonScript> ();
			button.mode = "goDirect";
			if (last != null) {
				last.right = button.gameObject;
				button.left = last.gameObject;
			}
			last = button;
		}
		last.level = "levelGroups";
		Make ("selectionSphere", null, 0, 0, typeof (menuSelection)).GetComponent<menuSelection> ().startObject = GameObject.Find ("uiPlaneNext");
		foreach (string name in new [] { "bone2", "bone3", "steakPlane" })
			Make (name, null, 0, 2, typeof (Renderer), typeof (Animation)).renderer.material = new Material { name = "plainBone" };
	}
}
