using UnityEngine;

public class HCop : MonoBehaviour 
	{
	private Renderer renderer;
		
	// Use this for initialization
	void Start () 
		{
		renderer = GetComponent<Renderer>();
		}
	
	// Update is called once per frame
	void Update () 
		{ 
		// The uniform piece is shown only in cop mode.
		if(HCAC.cop)
			{
			renderer.enabled = true;
			}
			else{
			renderer.enabled = false;
			}
		}
	}
