/*
 * Shows or hides this renderer each frame from HCAC.bandana, and swaps its material by
 * HCAC.bandanaColor. Values 0 to 4 pick color1 to color5. Any other value leaves the material that
 * was set last.
 */
using UnityEngine;

public class HBandana : MonoBehaviour {

	Renderer renderer;
	public Material color1;
	public Material color2;
	public Material color3;
	public Material color4;
	public Material color5;

	// Use this for initialization
	void Start () {
		renderer = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(HCAC.bandana==true)
		{
			renderer.enabled = true;
		} else
		{renderer.enabled = false;}
		
		if(HCAC.bandanaColor==0) {renderer.material = color1;}
		if(HCAC.bandanaColor==1) {renderer.material = color2;}
		if(HCAC.bandanaColor==2) {renderer.material = color3;}
		if(HCAC.bandanaColor==3) {renderer.material = color4;}
		if(HCAC.bandanaColor==4) {renderer.material = color5;}
		
	}
}
