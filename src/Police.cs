/*
 * Builds the police alarm count during a hot box and shows it as text or as a ring, chosen by bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Police : MonoBehaviour {
	
	public  static float count;
	public  static float countMax = 80f;
	string countStr = "000";
	int countInt;
	float countFLT;

	float alternate = 0;

	bool red;

	Text counttxt;

	public bool bar;
	Image circle;

	bool arrive;

	public static bool hotBox;

	// Use this for initialization
	void Start () {
		hotBox = false;
		count = 0;
		countMax = 80f;
		if(bar==false){ counttxt = GetComponent<Text>(); }
		else {circle = GetComponent<Image>(); }
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// At 10 per second and a threshold of 3, red flips about every 0.3 seconds.
		alternate += 10* Time.deltaTime;
		if(alternate>3){alternate = 0; red=!red;}

		// The count rises 15 per second, so reaching countMax of 80 takes about 5.3 seconds. Then
		// arrive stops the rise and signals CopSpawner once.
		if(hotBox==true && arrive==false) { count +=15* Time.deltaTime;
		if(count >=countMax) {CopSpawner.spawned = true;arrive = true;}
		} 

		// The count and arrive reset only when no cop cars remain and the hot box has ended.
		if(CopCar.CopCount == 0 && hotBox==false) {count = 0;arrive =false;}
	}
	
	void Update()
	{
		if(bar==false)
		{
		if(hotBox==true) 
			{ counttxt.color = new Color(1f,0f,0f,0.5f); }
			else
			{ counttxt.color = new Color(1f,1f,1f,1f); }

		countInt = (int)count;
		countStr = countInt.ToString();
		counttxt.text = countStr;
		} else
		{
			if(hotBox==true) 
			{ if(red){ circle.color = new Color(1f,0f,0f,0.5f); } else { circle.color = new Color(0f,0f,1f,0.5f);} }
			else
			{ circle.color = new Color(1f,1f,1f,1f); }
			
			// The ring fills by count/100, so at the countMax of 80 it is 0.8 full.
			countFLT = count/100f;
			circle.fillAmount = countFLT;
		}
	}
}
