/*
 * Each frame, sets this renderer to color1–color5 by HCAC.skinColor. Any other value leaves the
 * material as it was.
 */
using UnityEngine;

public class HSkin : MonoBehaviour 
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
			if(HCAC.skinColor == 0)
				{
				renderer.material = color1;
				}
			if(HCAC.skinColor == 1)
				{
				renderer.material = color2;
				}
			if(HCAC.skinColor == 2)
				{
				renderer.material = color3;
				}
			if(HCAC.skinColor == 3)
				{
				renderer.material = color4;
				}
				if(HCAC.skinColor == 4)
				{
				renderer.material = color5;
				}
		}
	}
