using UnityEngine;

/// <summary>
/// The colour of each bag swatch, by its index (CanColor.current); the paint is the colour of
/// the selected swatch. CanColor raises colorChange when a controller's selection move ends.
/// </summary>
public class SprayCan : MonoBehaviour {

	public Color[] colors;

	public static bool colorChange;

	void Update () {
		JavaGlobal.paint = colors[JavaGlobal.color];
		colorChange = false;
	}
}
