using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blinks an Image between red and blue, flipping colour each time the accumulator passes 3.
/// </summary>
public class Lights : MonoBehaviour {
	
	bool red;
	private Image lights;
	float alternate = 0;

	// Use this for initialization
	void Start () {
		lights = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		alternate += 10* Time.deltaTime;
		// At 10 per second the colour flips roughly every 0.3 seconds.
		if(alternate>3){alternate = 0; red=!red;}
		
		if(red) { lights.color = new Color(1f,0f,0f,1f); } else { lights.color = new Color(0f,0f,1f,1f); }

	}
}
