using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts a new engine process: no scene, no prefs, time 0.</summary>
public abstract class SceneTest : IDisposable
{
	protected SceneTest ()
	{
		Host.Reset ();
		Host.Log = TextWriter.Null;
		aimConstrain.doAim = true;
	}

	/// <summary>No script threw while the test ran.</summary>
	public void Dispose () { Assert.Empty (Host.errors); }

	protected static GameObject Make (string name, string tag, float x, float z, params Type [] components) { return Scenes.Make (name, tag, x, z, components); }
	protected static GameObject Find (string name) { return GameObject.Find (name); }
	protected static T Get<T> (string name) where T : Component { return Scenes.Get<T> (name); }
	protected static mcp M { get { return Get<mcp> ("mcpPrefab"); } }
	protected static Vector3 At (string name) { return Find (name).transform.position; }
	protected static string [] Played (string name) { return Find (name).animation.played.ToArray (); }
	protected static bool Drew (Texture t) { return Host.drawn.Any (d => d.image == t); }

	/// <summary>Registers a scene under a level name and loads it.</summary>
	protected static void Load (string level, Action build)
	{
		Host.Register (level, build);
		Host.Load (level);
	}

	/// <summary>The example's level, past the frames in which moves are not counted.</summary>
	protected static void Level (Action more = null, string name = "levelB2")
	{
		Host.Register ("levelComplete", Scenes.LevelComplete);
		Load (name, () => { Scenes.Level (); if (more != null) more (); });
		Host.Frames (15);
	}

	/// <summary>An axis held for one frame, then frames for the follower to catch up.</summary>
	protected static void Press (string axis, float value, int settle = 100, string other = null, float otherValue = 0)
	{
		Host.Axis (axis, value);
		if (other != null) Host.Axis (other, otherValue);
		Host.Frames (1 + settle);
	}

	protected static void Release (OuyaButton button, int frames = 1)
	{
		Host.Release (button);
		Host.Frames (frames);
	}

	protected static void Touch (TouchPhase phase, float x, float y)
	{
		Host.Touch (phase, x, y);
		Host.Frame ();
	}

	/// <summary>A click on the screen point where the camera sees the object.</summary>
	protected static void ClickOn (string name)
	{
		Vector3 p = Camera.main.WorldToScreenPoint (At (name));
		Host.Click (p.x, p.y);
		Host.Frame ();
	}

	protected static void TouchOn (string name, TouchPhase phase)
	{
		Vector3 p = Camera.main.WorldToScreenPoint (At (name));
		Touch (phase, p.x, p.y);
	}

	protected static void Cell (string name, float x, float z)
	{
		Assert.Equal (x, At (name).x);
		Assert.Equal (z, At (name).z);
	}
}
