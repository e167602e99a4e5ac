/*
 * Tracks stamina in fixed steps: it drains while holding is set and recharges when it is not. It
 * is shown as a number or as a ring, and the paintMode flag sets which game mode shows the ring.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stamina : MonoBehaviour {

	public static float stamina;
	
	float chargeRate = 0.5f;
	float exertion = 0.05f;
	string staminaStr = "000";
	int staminaInt;
	float staminaFLT;

	public  static float staminaMax = 100f;
	
	Text staminatxt;
	public static bool holding;
	public static bool tired;

	public bool bar;
	public bool paintMode;
	Image circle;

	// Use this for initialization
	void Start () 
	{
		stamina = staminaMax;
		holding = false;
		tired = false;

		if(bar==false)
		{staminatxt = GetComponent<Text>();}
		else
		{circle = GetComponent<Image>();}
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// The rates are per fixed step and are not scaled by time. Recharge is 0.5 per step and
		// drain is 0.05, ten times slower.
		if(!holding)
		{ 
			// The clamp runs one step after the value passes staminaMax, so stamina can briefly
			// read just over 100. Only then is tired cleared.
			if(stamina>staminaMax){stamina = staminaMax;tired = false;} 
			else{stamina+=chargeRate; }
		}
			else
		{ 
			// Tired is set once stamina has gone below 0 while holding, and stays set until a full
			// recharge.
			if(stamina<0) {stamina = 0; tired = true;}
			else{stamina -= exertion; }
		}
	}
	
	void Update()
	{
		if(bar==false)
		{
			if(tired==true) { 
				staminatxt.color = new Color(1f,0f,0f,0.5f); } else { staminatxt.color = new Color(1f,1f,1f,1f);
			}
			
			staminaInt = (int)stamina;
			staminaStr = staminaInt.ToString();
			staminatxt.text = staminaStr;
		} else
	{ 
			// The ring is invisible at 98 or more, so it appears only once stamina has been used.
			// When tired it dims to 0.3 alpha.
			if(stamina>=98)
			{circle.color = new  Color(1f,1f,1f,0f);
			} else
			{	if(tired==true) { circle.color = new  Color(1f,1f,1f,0.3f);} else { circle.color = new  Color(1f,1f,1f,1f);
			}
			}
			staminaFLT = stamina/100f;
			circle.fillAmount = staminaFLT;}

		// circle is set only when bar is true, so only the ring is shown or hidden by paint mode.
		if(bar && !paintMode)
		{
			if(JavaGlobal.paintMode==true){  circle.enabled = false; }
			else{circle.enabled = true;}
		}

		if(bar && paintMode)
		{
			if(JavaGlobal.paintMode==true){ circle.enabled = true; }
			else{circle.enabled = false;}
		}
	}
}
