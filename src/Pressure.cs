/*
 * Tracks the spray can's paint pressure. It drains while spraying and refills while shake is set,
 * and is shown as a number or as a fill bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pressure : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance shares one value. Each instance's Start resets it to 75.
	/// </summary>
	public static float count = 75;
	public static float countMax = 100f;
	string countStr = "000";
	int countInt;
	float countFLT;
	
	Text counttxt;
	Image fill;
	Color paint;
	
	public bool bar;

	public  static bool press;

	public static bool shake;

	// Use this for initialization
	void Start () {
		press = false;
		shake = false;
		count = 75;
		countMax = 100f;
		if(bar==false){ counttxt = GetComponent<Text>(); }
		else { fill = GetComponent<Image>(); }
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{

		if(JavaGlobal.paintMode==true && JavaGlobal.spraying==true)
			{ press = true; }
			else
			{ press = false; }

		if(press)
		{
			// Draining at 4 per second, a full 100 lasts 25 seconds of spraying. The value stops
			// at 0.
			count = count - (4*Time.deltaTime);
			if(count<=0){count=0;}
		} 

		if(shake)
		{
			// Refilling runs at 200 per second and is checked before each step, so the value can
			// pass countMax by one step.
			if(count<countMax)
			{ count = count + (200*Time.deltaTime); }
		}
	}
	
	void Update()
	{
		if(bar==false)
		{
			if(press==true) 
			{ counttxt.color = new Color(1f,0f,0f,0.5f); }
			else
			{ counttxt.color = new Color(1f,1f,1f,1f); }
			
			countInt = (int)count;
			countStr = countInt.ToString();
			counttxt.text = countStr; 
		} else
		{
			// The bar takes the current paint color at 0.6 alpha, so it matches the chosen paint.
			paint = JavaGlobal.paint;
			paint.a = 0.6f;
			fill.color = paint;
		
			countFLT = count/100f;
			fill.fillAmount = countFLT;
		}
	}
}
