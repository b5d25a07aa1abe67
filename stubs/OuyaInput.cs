// Stand-in for the OuyaInput gamepad framework: a device whose button releases the host gives
// (Host.Release). UpdateControllers latches them, and GetButtonUp is true for a latched release
// of that player's button during that frame.
using System.Collections.Generic;
using UnityEngine;

public enum OuyaButton { O, U, Y, A, L3, BUTTON_U = U, BUTTON_Y = Y, BUTTON_A = A }

public enum OuyaPlayer { player1, P01 = player1 }

public static class OuyaInput
{
	internal static List<OuyaButton> pending = new List<OuyaButton> ();
	static List<OuyaButton> latched = new List<OuyaButton> ();
	static int latchedFrame = -1;

	public static void SetContinuousScanning (bool scan) { }

	public static void UpdateControllers ()
	{
		if (latchedFrame == Time.frameCount) return;
		latchedFrame = Time.frameCount;
		latched = pending;
		pending = new List<OuyaButton> ();
	}

	/// <summary>The host's releases all come from player1's controller.</summary>
	public static bool GetButtonUp (OuyaButton button, OuyaPlayer player)
	{
		return player == OuyaPlayer.player1 && latchedFrame == Time.frameCount && latched.Contains (button);
	}

	internal static void Reset ()
	{
		pending.Clear ();
		latched.Clear ();
		latchedFrame = -1;
	}
}
