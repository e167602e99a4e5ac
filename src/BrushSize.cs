/*
 * Each frame in paint mode off PC, a forward ray places the cursor at its hit and eases
 * JavaGlobal.brush toward ten times the hit distance.
 */
using UnityEngine;

public class BrushSize : MonoBehaviour {
	public Transform cursor;
	private float distance;
	private float targetSize;
	void Start () {
	
	}
	
	void Update () {
		if(JavaGlobal.paintMode && !JavaGlobal.pc){
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit)) {
			float distanceToGround = hit.distance;
			// A hit 4 units away gives a target of 40; with no hit the previous target stays.
			targetSize = distanceToGround * 10;
			cursor.position = hit.point;
			cursor.rotation = Quaternion.identity;
		}
		// Both checks run in turn, so brush 50 heading for 20 goes to 49 then 48, two steps a
		// frame; the result is then clamped to 3..100.
		if(JavaGlobal.brush > targetSize){
			JavaGlobal.brush -= 1;
		}else{
			JavaGlobal.brush += 1;
		}if(JavaGlobal.brush < targetSize){
			JavaGlobal.brush += 1;
		}else{
			JavaGlobal.brush -= 1;
		}
		if(JavaGlobal.brush > 100){
				JavaGlobal.brush = 100;
		}if(JavaGlobal.brush < 3){
				JavaGlobal.brush = 3;
		}
		}
	}
}
