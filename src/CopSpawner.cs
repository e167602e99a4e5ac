/*
 * Keeps this spawner under the player at a fixed height until CopSpawner.spawned is set elsewhere,
 * then creates one car from the Cops prefab as its child; instant blocks a second car until CopCar
 * resets both flags.
 */
using UnityEngine;

public class CopSpawner : MonoBehaviour {
	public Transform Player;
	public GameObject Cops;
	
	public static bool spawned;
	public static bool instant;
	// Use this for initialization
	void Start () {
		spawned = false;
		instant = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!spawned) {
		transform.position = new Vector3 (Player.position.x, -5.8f, Player.position.z);
		transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
		}
		else if (!instant) {
			GameObject car = Instantiate (Cops, transform.position, Quaternion.identity) as GameObject;
			car.transform.parent = transform;
			car.transform.localPosition = new Vector3(-5f, -.33f, 12);
			car.transform.eulerAngles = new Vector3(0f, -90, 0f);
			instant = true;
		}
	}
}
