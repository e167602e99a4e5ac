/*
 * Shows the hat renderer only while HCAC.hat is true, and each frame picks color1–color5 by
 * HCAC.hatColor.
 */
using UnityEngine;

public class HHat : MonoBehaviour 
	{
	private Renderer renderer;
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
		if(HCAC.hat)
			{
			renderer.enabled = true;
			}
			else{
			renderer.enabled = false;
			}
			
			// The material is updated even when hidden. A hatColor outside 0–4 leaves it
			// unchanged.
			if(HCAC.hatColor == 0)
				{
				renderer.material = color1;
				}
			if(HCAC.hatColor == 1)
				{
				renderer.material = color2;
				}
			if(HCAC.hatColor == 2)
				{
				renderer.material = color3;
				}
			if(HCAC.hatColor == 3)
				{
				renderer.material = color4;
				}
				if(HCAC.hatColor == 4)
				{
				renderer.material = color5;
				}
		}
	}
