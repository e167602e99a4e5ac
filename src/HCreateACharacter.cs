/*
 * Rolls one random look and each frame copies it, with this instance's cop flag, into HCAC's
 * static fields for the renderer scripts. The look lives in static fields and is rolled only while
 * started is false, so instances reuse the first roll. Because the copy runs every Update, later
 * changes to these statics reach HCAC one frame on.
 */
using UnityEngine;

public class HCreateACharacter : MonoBehaviour 
	{
	public bool cop;
	public static int skinColor;
	public static bool longHair;
	public static int hair;
	public static int hairColor;
	public static bool hat;
	public static int hatOn;
	public static int hatColor;
	public static bool hoodUp;
	public static int hood;
	public static int bodyColor;
	public static bool bandana;
	public static int band;
	public static int bandanaColor;
	
	public static bool started;

	// Use this for initialization
	void Start () 
		{
		// started is static, so this roll happens once however many instances start or scenes
		// load.
		if(!started)
			{
			// Random.Range with ints excludes its upper bound: skinColor, hatColor, bodyColor and
			// bandanaColor fall in 0–4, and hairColor in 0–3. The 0/1 rolls feed the bools below.
			skinColor = Random.Range(0,5);
			hairColor = Random.Range(0,4);
			hatColor = Random.Range(0,5);
			bodyColor = Random.Range(0,5);
			bandanaColor = Random.Range(0,5);
			hair = Random.Range(0,2);
			hatOn = Random.Range(0,2);
			hood = Random.Range(0,2);
			// band is fixed at 1, so bandana comes out true.
			band = 1;
			if(hair == 0)
				{
				longHair = false;
				}else{
				longHair = true;
				}
			if(hatOn == 0)
				{
				hat = false;
				}else{
				hat = true;
				}
			if(hood == 0)
				{
				hoodUp = false;
				}else{
				hoodUp = true;
				}
			if(band == 0)
				{
				bandana = false;
				}else{
				bandana = true;
				}
			
			started = true;
			}
		}
	
	// Update is called once per frame
	void Update () 
		{
		HCAC.cop = cop;
		HCAC.longHair = longHair;
		HCAC.hat = hat;
		HCAC.hoodUp = hoodUp;
		HCAC.bandana = bandana;
		HCAC.skinColor = skinColor;
		HCAC.hairColor = hairColor;
		HCAC.hatColor = hatColor;
		HCAC.bodyColor = bodyColor;
		HCAC.bandanaColor = bandanaColor;
		}
	}
