using UnityEngine;

/// <summary>
/// Static character settings read every frame by the part scripts; colour indices are expected in 0
/// to 4.
/// </summary>
public class CAC : MonoBehaviour {

    public static bool cop;

    public static bool longHair;

    public static int hairColor;

    public static bool hat;
    public static int hatColor;

    public static bool hoodUp;
    public static int hoodColor;

    public static int bodyColor;

    public static bool bandana;
    public static int bandanaColor;

    public static int skinColor;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
