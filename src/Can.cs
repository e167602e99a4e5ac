/*
 * Shows the can and its cap only in paint mode, and turns shaking into Pressure.shake plus a
 * sound: on PC by scroll-wheel input beyond ±20, otherwise by vertical acceleration beyond ±100 on
 * any of four motion controllers. calibrated follows whether controller 0 is connected.
 */
using UnityEngine;

public class Can : MonoBehaviour {
	private Renderer renderer;
	public GameObject cap;
	public static bool calibrated;
	void Start () {
		renderer = GetComponent<Renderer>();
	}
	void Update () {
		if(!JavaGlobal.paintMode){
			renderer.enabled = false;
			cap.active = false;
		}else{
			renderer.enabled = true;
			cap.active = true;
		}
		if(JavaGlobal.pc){
			if(Input.GetAxis ("Mouse ScrollWheel") > 20){
				if(!GetComponent<AudioSource>().isPlaying)
					GetComponent<AudioSource>().Play();
				Pressure.shake = true;
			}
			if(Input.GetAxis ("Mouse ScrollWheel") < -20){
				if(!GetComponent<AudioSource>().isPlaying)
					GetComponent<AudioSource>().Play();
				Pressure.shake = true;
			}
			if((Input.GetAxis ("Mouse ScrollWheel") > -20) && (Input.GetAxis ("Mouse ScrollWheel") < 20))
				Pressure.shake = false;
		}else{
			// Controllers 0 to 3 are checked in order, so a still controller later in the list
			// clears a shake that an earlier one set in the same frame.
			for(int id = 0; id<4; id++){
				MoveController move = PSMoveInput.MoveControllers[id];
				if(move.Connected){
				if(move.Data.Acceleration.y > 100){
				if(!GetComponent<AudioSource>().isPlaying)
					GetComponent<AudioSource>().Play();
				Pressure.shake = true;
			}
			if(move.Data.Acceleration.y < -100){
				if(!GetComponent<AudioSource>().isPlaying)
					GetComponent<AudioSource>().Play();
				Pressure.shake = true;
			}
			if(move.Data.Acceleration.y > -100)
				if(move.Data.Acceleration.y < 100)
				Pressure.shake = false;
				}
			}
			if(PSMoveInput.MoveControllers[0].Connected){
				calibrated = true;
			}else{
				calibrated = false;
			}
		}
	}
}
