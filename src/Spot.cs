using UnityEngine;

/// <summary>
/// A wall place to paint, numbered 1 to 30. While the player stands in its trigger
/// JavaGlobal.spot is its number; a click on it, or L3 on a navigation controller, then starts
/// paint mode.
/// </summary>
public class Spot : MonoBehaviour {

	public int number;

	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Player") { JavaGlobal.spot = number; }
	}

	void OnTriggerExit (Collider other) {
		if(other.gameObject.tag == "Player" && JavaGlobal.spot == number) { JavaGlobal.spot = 0; }
	}

	/// <summary>
	/// Needs a collider on this object, as Blackbook's buttons do.
	/// </summary>
	void OnMouseDown () {
		if(JavaGlobal.spot == number) { JavaGlobal.paintMode = true; }
	}

	void Update () {
		if(JavaGlobal.pc==false && JavaGlobal.spot == number)
		{
			for(int i=0;i<7;i++)
			{
				NavController nctrl = PSMoveInput.NavControllers[i];

				if (nctrl.Connected)
				{
					NavData ndata = nctrl.Data;

					if(ndata.GetButtonsDown(NavButton.L3)){ JavaGlobal.paintMode = true; }
				}
			}
		}
	}
}
