/*
 * Drives one hair mesh variant, chosen by its inspector flags. Each frame it shows or hides the
 * mesh by HCAC.longHair and HCAC.hoodUp, then tints it by HCAC.hairColor.
 */
using UnityEngine;

public class HHair : MonoBehaviour 
	{
	private Renderer renderer;
	public bool shortHair;
	public bool longHair;
	public bool hairHood;
	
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
		// If several flags are set, the last matching block below decides visibility. If none is
		// set, the enabled state is never changed.
		if(shortHair)
			{
			if(!HCAC.longHair)
				{
				renderer.enabled = true;
				}else{
				renderer.enabled = false;
				}
			}
			
		if(longHair)
			{
			if(HCAC.longHair && !HCAC.hoodUp)
				{
				renderer.enabled = true;
				}else{
				renderer.enabled = false;
				}
			}
			
			if(hairHood)
			{
			if(HCAC.longHair && HCAC.hoodUp)
				{
				renderer.enabled = true;
				}else{
				renderer.enabled = false;
				}
			}
			
			// The tint is applied even while the mesh is hidden, so it is already right when
			// shown. A hairColor outside 0–4 keeps the previous material.
			if(HCAC.hairColor == 0)
				{
				renderer.material = color1;
				}
			if(HCAC.hairColor == 1)
				{
				renderer.material = color2;
				}
			if(HCAC.hairColor == 2)
				{
				renderer.material = color3;
				}
			if(HCAC.hairColor == 3)
				{
				renderer.material = color4;
				}
				if(HCAC.hairColor == 4)
				{
				renderer.material = color5;
				}
		}
	}
