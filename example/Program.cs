/*
 * Main builds and loads the level, lets it settle, prints a state line, then hands each input line
 * to Run. Run turns the words into Host input for the next frame and runs the frames the command
 * needs. Settle then runs more frames until the level is still, and State reads the scene and
 * PlayerPrefs to report it. A refused line prints Usage and runs no frame.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for a level: registers "levelB2" and "levelComplete", loads the level and
/// runs frames from commands typed one a line on standard input, printing a state line after each.
/// </summary>
public static class Program
{
	const string Usage = "usage: left | right | up | down | A | O | U | Y | L3 | tap X Y | swipe X1 Y1 X2 Y2 | click X Y | frames N | quit";

	public static void Main ()
	{
		Host.Register ("levelB2", Scenes.Level);
		Host.Register ("levelComplete", Scenes.LevelComplete);
		Host.Load ("levelB2");
		Settle ();
		Console.WriteLine (State ());
		string line;
		// The loop also ends when a frame sets Host.quit or when standard input runs out.
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			string [] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			// Blank lines run no frame and print no state.
			if (w.Length == 0) continue;
			if (w [0] == "quit") break;
			if (!Run (w)) {
				Console.WriteLine (Usage);
				continue;
			}
			Settle ();
			Console.WriteLine (State ());
		}
	}

	static bool Run (string [] w)
	{
		// Every word after the command must be a number: "tap 10 x" gives [10, NaN], and the line
		// is refused before any input reaches Host.
		float [] n = w.Skip (1).Select (s => float.TryParse (s, out float v) ? v : float.NaN).ToArray ();
		if (n.Any (float.IsNaN)) return false;
		OuyaButton button;
		// The key joins the command with its argument count, so "tap 5" becomes "tap/1", misses
		// every case and is refused in the default branch.
		switch (w [0] + "/" + n.Length) {
		case "left/0": Host.Axis ("Horizontal", -1); break;
		case "right/0": Host.Axis ("Horizontal", 1); break;
		case "up/0": Host.Axis ("Vertical", 1); break;
		case "down/0": Host.Axis ("Vertical", -1); break;
		// Input lasts one frame, so the Began touch gets a frame of its own and Ended is seen in
		// the frame run below.
		case "tap/2": Host.Touch (TouchPhase.Began, n [0], n [1]); Host.Frame (); Host.Touch (TouchPhase.Ended, n [0], n [1]); break;
		case "swipe/4": Host.Touch (TouchPhase.Began, n [0], n [1]); Host.Frame (); Host.Touch (TouchPhase.Moved, n [2], n [3]); Host.Frame (); Host.Touch (TouchPhase.Ended, n [2], n [3]); break;
		case "click/2": Host.Click (n [0], n [1]); break;
		// This runs one frame fewer because the frame below completes the count: "frames 3" runs 2
		// + 1, and "frames 0" still runs one.
		case "frames/1": Host.Frames ((int)n [0] - 1); break;
		default:
			// The letter and length checks keep Enum.TryParse, which also accepts numbers and
			// comma lists, to one- or two-character button names such as A or L3.
			if (n.Length > 0 || w [0].Length > 2 || !char.IsLetter (w [0] [0]) || !Enum.TryParse (w [0], out button)) return false;
			Host.Release (button);
			break;
		}
		Host.Frame ();
		return true;
	}

	static readonly string [] Followers = { "movementPeter", "movementMilton" };

	/// <summary>Runs frames until every follower stands on its waypoint, 600 at the most; says when a level loads.</summary>
	static void Settle ()
	{
		// since counts frames from the start or from the last load.
		for (int i = 0, since = 0; i < 600 && !Host.quit; i++, since++) {
			GameObject camera = GameObject.Find ("Main Camera");
			Host.Frame ();
			// A load replaces every object, so a different camera after the frame means a new
			// level was built.
			if (GameObject.Find ("Main Camera") != camera) {
				Console.WriteLine ("loaded " + Application.loadedLevelName);
				since = 0;
			}
			// Missing followers are skipped and All is true when none remain, so a level without
			// them, such as levelComplete, stops after 15 frames.
			if (since >= 15 && Followers.Select (GameObject.Find).Where (g => g != null).All (g => g.GetComponent<aimAtWaypoint> ().distance <= 0.2f)) break;
		}
	}

	static string State ()
	{
		string s = "level=" + Application.loadedLevelName;
		GameObject mcpObject = GameObject.Find ("mcpPrefab");
		if (mcpObject != null) {
			mcp m = mcpObject.GetComponent<mcp> ();
			Vector3 cell = GameObject.Find (m.currentPlayer).transform.position;
			// Any current player other than these two reads tuckerHealth.
			int health = m.currentPlayer == "waypointPeter" ? m.peterHealth : m.currentPlayer == "waypointMilton" ? m.miltonHealth : m.tuckerHealth;
			s += string.Format (" player={0} cell=({1},{2}) bones={3} moves={4} key={5} health={6} paused={7} finished={8}",
				m.currentPlayer, cell.x, cell.z, m.boneScore, m.totalMoves, m.hasKey, health, m.paused, m.finished);
		} else {
			// The rating is stored under the key named by lastLevelName.
			s += string.Format (" rating={0} totalBones={1} lastBonesWin={2} lastMovesWin={3} lastLevelName={4} nextLevel={5} lastGroup={6}",
				PlayerPrefs.GetInt (PlayerPrefs.GetString ("lastLevelName")), PlayerPrefs.GetInt ("totalBones"), PlayerPrefs.GetInt ("lastBonesWin"),
				PlayerPrefs.GetInt ("lastMovesWin"), PlayerPrefs.GetString ("lastLevelName"), PlayerPrefs.GetString ("nextLevel"), PlayerPrefs.GetString ("lastGroup"));
		}
		// Drawings are grouped by texture name, with a missing texture shown as "?": three heart
		// drawings give "heart x3".
		var drew = Host.drawn.GroupBy (d => d.image == null ? "?" : d.image.name).Select (g => g.Key + (g.Count () > 1 ? " x" + g.Count () : ""));
		return s + " drew=[" + string.Join (", ", drew) + "]";
	}
}
