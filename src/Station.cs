using UnityEngine;

/// <summary>
/// On the train: when the rival boards, HaterController raises train and the train leaves.
/// </summary>
public class Station : MonoBehaviour {

	public static bool train;

	void Update () {
		if(train) {
			GetComponent<Animation>().Play("depart");
			train = false;
		}
	}
}
