using UnityEngine;

/// <summary>
/// The face of the block the player is on, 0 to 3; GuyController turns it at the corners. A level
/// starts the player on face 0.
/// </summary>
public class Corner : MonoBehaviour {
	public static int side;

	void Start () {
		side = 0;
	}
}
