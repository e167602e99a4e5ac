/*
 * Turns the spray particles and sound on and off in paint mode, colouring the particles with
 * JavaGlobal.paint and setting JavaGlobal.spraying while spraying. On PC the left mouse button
 * drives it, otherwise the L3 button of navigation controllers 0 to 6; an empty Pressure.count
 * stops it in both cases. Outside paint mode everything is stopped and release is rearmed.
 */
using UnityEngine;

public class Spray : MonoBehaviour {
	public ParticleSystem spray;
	private bool played;
	/// <summary>
	/// Static, so it is reset in Start, since statics keep their value across scene loads.
	/// </summary>
	public static bool spraying;
	private bool release;
	// Use this for initialization
	void Start () {
		spraying = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!JavaGlobal.paintMode && (spray.enableEmission))
			print ("Test");
		if(JavaGlobal.paintMode){
			if(JavaGlobal.pc){
						// A press starts spraying only while release is set, which happens on
						// mouse up, on empty pressure or outside paint mode; the press then clears
						// it.
						if(Input.GetMouseButtonDown(0) && release){
							if(Input.GetButtonDown("Jump")){
								release=true;
								JavaGlobal.spraying = false;
								spray.enableEmission = false;
								GetComponent<AudioSource>().Stop();
							}
								if(Pressure.count > 0){
										JavaGlobal.spraying = true;
										spray.startColor = JavaGlobal.paint;
										spray.enableEmission = true;
										if(!GetComponent<AudioSource>().isPlaying)
											GetComponent<AudioSource>().Play();
								}
								release = false;
						}
						if(Input.GetMouseButtonUp(0) || Pressure.count <= 0){
							release = true;
								JavaGlobal.spraying = false;
								spray.enableEmission = false;
								GetComponent<AudioSource>().Stop();
						}
			}else{
				
				//PSMove
				for(int id = 0; id<7; id++){
				NavController nav = PSMoveInput.NavControllers[id];
				if(nav.Connected){
					NavData nd = nav.Data;
					if(nd.GetButtonsDown(NavButton.L3)){
						if(Pressure.count > 0){
										JavaGlobal.spraying = true;
										spray.enableEmission = true;
										spray.startColor = JavaGlobal.paint;
										if(!GetComponent<AudioSource>().isPlaying)
											GetComponent<AudioSource>().Play();
								}
										release = false;
					}
					if(nd.GetButtonsUp(NavButton.L3) || Pressure.count <= 0){
								JavaGlobal.spraying = false;
								spray.enableEmission = false;
								GetComponent<AudioSource>().Stop();
						}
				}
			}}
		}else{
			release = true;
			JavaGlobal.spraying = false;
			spray.enableEmission = false;
			GetComponent<AudioSource>().Stop();
		}

	}
}
