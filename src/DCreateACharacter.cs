using UnityEngine;

public class DCreateACharacter : MonoBehaviour {
	public static int skinColor;
	public static bool started;

	// Use this for initialization
	void Start () {
		if (!started){
			// The started flag is static, so the colour is picked once per run, and Random.Range
			// gives 0..4.
			skinColor = Random.Range (0, 5);
			started = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		DCAC.skinColor = skinColor;
	}
}
