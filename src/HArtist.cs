using UnityEngine;

/// <summary>
/// Shows the artist model only while HCAC.cop is false.
/// </summary>
public class HArtist : MonoBehaviour {

	Renderer renderer;

	// Use this for initialization
	void Start () {
		renderer = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(HCAC.cop==false)
		{
			renderer.enabled = true;
		} else
		{renderer.enabled = false;}

	}
}
