using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shakes the pressure gauge when it is empty and places it by mode.
/// </summary>
public class PressureFollow : MonoBehaviour {

	Image overlay;

	public bool outer;

	bool shake;

	// Use this for initialization
	void Start () {
		overlay = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {

		// An exact 0 only happens through the drain clamp, so the shake starts when the can runs
		// dry.
		if(Pressure.count==0){ 
			if(shake){transform.Rotate(new Vector3(0,0,2));} else {transform.Rotate(new Vector3(0,0,-2));}
			// eulerAngles.z is 0 to 360, so a tilt past -10 reads below 350.
			if(transform.eulerAngles.z>10 & transform.eulerAngles.z<350){shake=!shake;}
		} else {transform.rotation = Quaternion.identity;}
		
		if(JavaGlobal.paintMode==true)
		{
				if(outer==false)
				{transform.localPosition =new Vector3(555,-275,0);}
		} else {
			if(outer==false && JavaGlobal.pc==true)
			{transform.position = Input.mousePosition;}
		}
		
	}
}
