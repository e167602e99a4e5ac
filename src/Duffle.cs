/*
 * On entering paint mode, snaps the object once under the player at local (0, -0.006, -2), then
 * reparents it to block at that world spot while holding its local height; leaving paint mode
 * rearms the snap.
 */
using UnityEngine;

public class Duffle : MonoBehaviour {
	public Transform player;
	public Transform block;
	private bool placed;
	private Vector3 move;
	void Start () {
		move = transform.localPosition;
	}
	
	void Update () {
		if(JavaGlobal.paintMode){
			if(!placed){
				transform.eulerAngles = new Vector3(0, 0, 0);
				transform.parent = player;
				transform.localPosition = new Vector3(0, -0.006f, -2);
				placed = true;
			}else{
				transform.parent = block;
				transform.localPosition = new Vector3(transform.localPosition.x, -0.006f, transform.localPosition.z);
			}
		}else{
			transform.parent = block;
			placed = false;
		}
	}
}
