/*
 * Runs one police car visit: Start plays the car's sound and arrive animation, then after four
 * seconds spawns two officers and counts them in the shared CopCount. When both officers are gone
 * and the count is zero again, the car plays depart. Four seconds later it clears the Police and
 * CopSpawner flags so another car can be spawned, and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class CopCar : MonoBehaviour {
	public GameObject cop;
	public Transform position1;
	public Transform position2;
	
	public GameObject Cops;
	public static int CopCount;
	private bool started;
	public static int called;
	public static bool manhunt;
	
	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Play();
		CopCount = 0;
		Cops = GameObject.Find("Block01");
		StartCoroutine("Spawn");
		GetComponent<Animation>()["arrive"].layer = 0;
		GetComponent<Animation>()["depart"].layer = 1;
		GetComponent<Animation>().Play("arrive");
		if (manhunt){
			manhunt = false;
		}
		// Every fourth car starts a manhunt: called goes 1, 2, 3, 4, and at 4 it resets to 0 and
		// sets manhunt, which the next car's Start clears again.
		called++;
		if (called > 3){
			manhunt = true;
			called = 0;
		}
	}
	// Update is called once per frame
	void Update () {
		if (started) {
			if (CopCount == 0) {
				GetComponent<Animation>().Play("depart");
				StartCoroutine("Delete");
			}
		}
	}
		
	IEnumerator Spawn () {
		yield return new WaitForSeconds(4.0f);
		GameObject cop1 = Instantiate(cop, position1.position, Quaternion.identity) as GameObject;
		CopCount++;
		GameObject cop2 = Instantiate(cop, position2.position, Quaternion.identity) as GameObject;
		CopCount++;
		cop1.transform.parent = Cops.transform;
		cop2.transform.parent = Cops.transform;
		// started keeps Update from reading the zero count before the officers exist, which would
		// make the car leave at once.
		started = true;
	}
	IEnumerator Delete () {
		yield return new WaitForSeconds(4.0f);
		Police.hotBox = false;
		CopSpawner.spawned = false;
		CopSpawner.instant = false;
		Destroy(gameObject);
	}
}
