using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a bar while the player sprays, turns the fill into a pending star tier, and hands that
/// tier to Pending.fly when the timer runs out.
/// </summary>
public class Stars : MonoBehaviour {
	
	float count;
	float countMax = 100f;
	float speed = 5;
	int countInt;
	float countFLT;


	public GameObject outline;

	public int[] spots;

	public static int pending;
	int waiting;

	public static int gained;
	int currentSpot;

	bool setSpot;

	Image bar;

	bool scored;

	// Use this for initialization
	void Start () {
		pending = 0;
		gained = 0;
		bar = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {

		if(count==0)
		{bar.color = new Color(JavaGlobal.paint.r,JavaGlobal.paint.g,JavaGlobal.paint.b,0f); outline.active = false;}
		else 
		{outline.active = true; bar.color = new Color(JavaGlobal.paint.r,JavaGlobal.paint.g,JavaGlobal.paint.b,0.5f);}

		if(Timer.count == 0) 
		{ 
			// Scored lets the tier pass to Pending.fly only once per run-out. Spraying clears
			// scored again.
			if(scored==false){Pending.fly = pending; pending = 0; scored = true;}

			// The bar drains at 500 per second, which is 100 times the fill speed of 5.
			if(count>0){count -= speed*100* Time.deltaTime;} else { count = 0 ;}
		}

		// A hot box clears both the bar and any pending stars.
		if(Police.hotBox==true) { count = 0; pending = 0; }

		if(JavaGlobal.paintMode==true && JavaGlobal.spraying==true)
		{ count = count + (speed*Time.deltaTime); scored = false;}

		if(countFLT==0) {pending=0;}

		// The tiers use countFLT from the previous frame. For example, a count of 40 gives 0.4,
		// which is tier 2. Exactly 1.0 still gives 2, and only above 1.0 gives 3.
		if(countFLT>=0.1f && countFLT<=0.38f && scored == false) {pending=1;}
		if(countFLT>=0.38f && countFLT<=1.0f && scored == false) {pending=2;}
		else if(countFLT>=1f && scored == false) {pending=3;}

		countFLT = count / 100f;
		bar.fillAmount = countFLT;
	}
}
