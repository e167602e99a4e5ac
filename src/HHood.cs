/*
 * Controls one hood mesh variant, chosen by inspector flags. While HCAC.hoodUp is true, each
 * up-variant shows only for its own combination of HCAC.hat and HCAC.longHair, and the hoodDown
 * variant hides. While it is false, only a hoodDown variant shows. The tint follows
 * HCAC.bodyColor, so hood and body share a material index.
 */
using UnityEngine;

public class HHood : MonoBehaviour 
	{
	private Renderer renderer;
	public bool regularHood;
	public bool hoodHat;
	public bool longhairHood;
	public bool longhairHatHood;
	public bool hoodDown;
	public Material color1;
	public Material color2;
	public Material color3;
	public Material color4;
	public Material color5;
		
	// Use this for initialization
	void Start () 
		{
		renderer = GetComponent<Renderer>();
		}
	
	// Update is called once per frame
	void Update () 
		{
		// Example: hoodUp true, hat true and longHair false enable only the hoodHat variant.
		// regularHood, longhairHood, longhairHatHood and hoodDown all get disabled.
		if(HCAC.hoodUp)
			{
			if(hoodDown)
				{
				renderer.enabled = false;
				}
			if(regularHood)
				{
				if(!HCAC.hat && !HCAC.longHair)
					{
					renderer.enabled = true;
					}else{
					renderer.enabled = false;
					}
				}
			if(hoodHat)
				{
				if(HCAC.hat && !HCAC.longHair)
					{
					renderer.enabled = true;
					}else{
					renderer.enabled = false;
					}
				}
			if(longhairHood)
				{
				if(!HCAC.hat && HCAC.longHair)
					{
					renderer.enabled = true;
					}else{
					renderer.enabled = false;
					}
				}
			if(longhairHatHood)
				{
				if(HCAC.hat && HCAC.longHair)
					{
					renderer.enabled = true;
					}else{
					renderer.enabled = false;
					}
				}
			}else if(hoodDown)	
			{
			renderer.enabled = true;
			}else{
			// With the hood down, every variant without hoodDown is hidden, whatever its other
			// flags are.
			renderer.enabled = false;
			}
			
			// bodyColor, not a separate hood color, picks the material. A value outside 0–4 keeps
			// the current one.
			if(HCAC.bodyColor == 0)
				{
				renderer.material = color1;
				}
			if(HCAC.bodyColor == 1)
				{
				renderer.material = color2;
				}
			if(HCAC.bodyColor == 2)
				{
				renderer.material = color3;
				}
			if(HCAC.bodyColor == 3)
				{
				renderer.material = color4;
				}
				if(HCAC.bodyColor == 4)
				{
				renderer.material = color5;
				}
		}
	}
