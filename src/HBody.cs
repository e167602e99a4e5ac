/*
 * Each frame, picks this object's material from HCAC. When HCAC.cop is true the cop material is
 * used. Otherwise HCAC.bodyColor 0–4 selects color1–color5.
 */
using UnityEngine;

public class HBody : MonoBehaviour 
	{
	private Renderer renderer;
	public Material color1;
	public Material color2;
	public Material color3;
	public Material color4;
	public Material color5;
	
	public Material cop;
		
	// Use this for initialization
	void Start () 
		{
		renderer = GetComponent<Renderer>();
		}
	
	// Update is called once per frame
	void Update () 
		{
		if(HCAC.cop)
			{
			renderer.material = cop;
			}
			else{
			// A bodyColor outside 0–4 matches no branch, so the renderer keeps whatever material
			// it last had.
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
	}
