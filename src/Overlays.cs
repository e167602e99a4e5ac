using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows its Image only while JavaGlobal.paintMode is true.
/// </summary>
public class Overlays : MonoBehaviour {

	Image overlay;

	// Use this for initialization
	void Start () {
		overlay = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(JavaGlobal.paintMode == true) {
			overlay.enabled = true;
		} else {
			overlay.enabled = false;
		}
	}
}
