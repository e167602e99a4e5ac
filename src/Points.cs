/*
 * Adds score while the player sprays in paint mode and shows it as a whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour {
	
	public static float points;
	string pointsStr = "000";
	int pointsInt;

	Text pointstxt;

	bool tagging;
	
	// Use this for initialization
	void Start () 
	{
		points = 0;
		pointstxt = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		if(JavaGlobal.paintMode==true && JavaGlobal.spraying==true)
			{ tagging = true; }
			else
			{ tagging = false; }
		
		if(tagging)
		{
			// During a hot box the rate is 100 minus Police.count per second. For example, a count
			// of 20 gives 80 points a second, against 1 a second otherwise.
			if(Police.hotBox == true){ points = points + ((100-Police.count)*Time.deltaTime); }
			else
			{
				points = points + (1*Time.deltaTime);
			}
		}

		if(JavaGlobal.paintMode==false)
		{ pointstxt.color = new Color(1f,1f,1f,1f); }
		else
		{ pointstxt.color = new Color(1f,1f,1f,0.5f); }

		// The value is truncated toward zero, so 12.9 points shows as 12.
		pointsInt = (int)points;

		pointsStr = pointsInt.ToString();
		
		pointstxt.text = pointsStr;
		
	}
}
