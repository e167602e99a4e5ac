using UnityEngine;

/// <summary>
/// Holds the skin colour that DSkin reads; DCreateACharacter writes it every frame.
/// </summary>
public class DCAC : MonoBehaviour {
	public static int skinColor;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
