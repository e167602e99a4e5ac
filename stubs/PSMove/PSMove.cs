// Stand-in for the PlayStation Move plug-in: four Move controllers and seven navigation
// controllers, whose connection and values the start sets. No device is read.
using System.Collections.Generic;
using UnityEngine;

public static class PSMoveInput {
	public static MoveController[] MoveControllers = new MoveController[4];
	public static NavController[] NavControllers = new NavController[7];

	static PSMoveInput () { Reset(); }

	/// <summary>
	/// Every controller disconnected, at rest.
	/// </summary>
	internal static void Reset () {
		for (int i = 0; i < MoveControllers.Length; i++) {
			MoveControllers[i] = new MoveController();
		}
		for (int i = 0; i < NavControllers.Length; i++) {
			NavControllers[i] = new NavController();
		}
	}

	internal static void NextFrame () {
		foreach (NavController nav in NavControllers) {
			nav.Data.NextFrame();
		}
	}
}

public class MoveController {
	public bool Connected;
	public MoveData Data = new MoveData();
}

public class MoveData {
	public Vector3 Acceleration;
}

public class NavController {
	public bool Connected;
	public NavData Data = new NavData();
}

public enum NavButton {
	L3
}

/// <summary>
/// The stick (about -128 to 127 each way) and the buttons; a Down or an Up holds only in the one
/// frame after the press or the release.
/// </summary>
public class NavData {
	public Vector2 ValueAnalog;
	HashSet<NavButton> down = new HashSet<NavButton>(), up = new HashSet<NavButton>();
	HashSet<NavButton> nextDown = new HashSet<NavButton>(), nextUp = new HashSet<NavButton>();

	public bool GetButtonsDown (NavButton button) { return down.Contains(button); }
	public bool GetButtonsUp (NavButton button) { return up.Contains(button); }

	public void Press (NavButton button) { nextDown.Add(button); }
	public void Release (NavButton button) { nextUp.Add(button); }

	internal void NextFrame () {
		down = nextDown;
		up = nextUp;
		nextDown = new HashSet<NavButton>();
		nextUp = new HashSet<NavButton>();
	}
}
