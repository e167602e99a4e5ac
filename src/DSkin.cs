/*
 * Each frame sets this renderer's material from DCAC.skinColor, with 0 to 4 choosing color1 to
 * color5; any other value leaves the current material in place.
 */
using UnityEngine;

public class DSkin : MonoBehaviour {
	Renderer renderer;
	public  Material color1, color2, color3, color4, color5;
	
	// Use this for initialization
	void Start () {
		renderer = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		if (DCAC.skinColor == 0){
			renderer.material = color1;
		}
		if (DCAC.skinColor == 1){
			renderer.material = color2;
		}
		if (DCAC.skinColor == 2){
			renderer.material = color3;
		}
		if (DCAC.skinColor == 3){
			renderer.material = color4;
		}
		if (DCAC.skinColor == 4){
			renderer.material = color5;
		}
	}
}
