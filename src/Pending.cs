using UnityEngine;

/// <summary>
/// Where the waiting stars sit. Stars puts the number to send in fly; one copy of star a frame
/// flies from here to the score, so that each arrival is counted.
/// </summary>
public class Pending : MonoBehaviour {

	public static int fly;

	public GameObject star;

	void Update () {
		if(fly > 0) {
			GameObject copy = Instantiate(star, transform.position, transform.rotation) as GameObject;
			copy.transform.parent = transform.parent;
			fly--;
		}
	}
}
