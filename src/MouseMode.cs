/*
 * Moves a brush object. In paint mode on PC it follows the mouse on its own depth plane, and the
 * vertical axis resizes JavaGlobal.brush. Otherwise it copies canTarget's local position and
 * rotation each physics step, parked at zero with its collider off outside paint mode.
 */
using UnityEngine;

public class MouseMode : MonoBehaviour {
	public Transform canTarget;
	public float brushSpeed = 2;
	private Vector3 move;
	private Collider collider;
	void Start () {
		JavaGlobal.brush = 20;
		move = transform.localPosition;
		collider = GetComponent<Collider>();
	}
	
	void FixedUpdate () {
		if(JavaGlobal.paintMode){
			if(JavaGlobal.pc){
			if(Input.GetAxis("Vertical") > 0){
				JavaGlobal.brush += brushSpeed;
			} if(Input.GetAxis("Vertical") < 0){
				JavaGlobal.brush -= brushSpeed;
			}
			if(JavaGlobal.brush > 100){
				JavaGlobal.brush = 100;
			}if(JavaGlobal.brush < 3){
				JavaGlobal.brush = 3;
			}
			Vector3 mousePosition = Input.mousePosition;
		// Screen y is shifted down 305 pixels, and z is set to the world-z gap between camera and
		// brush, so ScreenToWorldPoint lands on the brush's current plane.
		mousePosition.y -= 305;
				
		mousePosition.z = transform.position.z - Camera.main.transform.position.z;
		
		transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
		transform.localEulerAngles = new Vector3(90, 180, 0);
			}
		}
		if(!JavaGlobal.pc){
		if(!JavaGlobal.paintMode){
			move = Vector3.zero;
			canTarget.localPosition = Vector3.zero;
			collider.enabled = false;
		}else
			collider.enabled = true;
		float differenceY = move.y - canTarget.localPosition.y;
		float differenceX = move.x - canTarget.localPosition.x;
		float differenceZ = move.z - canTarget.localPosition.z;
		
			transform.rotation = canTarget.rotation;
		// Each pair lands exactly on the target: move.y 2 with target 5 gives a difference of -3,
		// and 2 + 3 = 5.
		if(move.y < canTarget.localPosition.y)
			move.y += differenceY * -1f;
		if(move.y > canTarget.localPosition.y)
			move.y -= differenceY * 1f;
			if(move.x < canTarget.localPosition.x)
			move.x += differenceX * -1f;
		if(move.x > canTarget.localPosition.x)
			move.x -= differenceX * 1f;
		if(move.z < canTarget.localPosition.z)
			move.z += differenceZ * -1f;
		if(move.z > canTarget.localPosition.z)
			move.z -= differenceZ * 1f;
		
		transform.localPosition = move;
	}
		}
}
