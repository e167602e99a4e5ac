using UnityEngine;

/// <summary>
/// Shared look read by every body-part script. HCreateACharacter.Update overwrites all of it each
/// frame.
/// </summary>
public class HCAC : MonoBehaviour 
	{
	public static bool cop;
	public static bool longHair;
	public static int hairColor;
	public static bool hat;
	public static int hatColor;
	public static bool hoodUp;
	public static int bodyColor;
	public static bool bandana;
	public static int bandanaColor;
	public static int skinColor;
		
	// Use this for initialization
	void Start () 
		{
		
		}
	
	// Update is called once per frame
	void Update () 
		{
		
		}
	}
