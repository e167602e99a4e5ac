/*
 * Runs a countdown ring. Spraying refills it and marks the spot, and moving more than 50 units
 * from that spot drains it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	
	public static float count;
	public static float countMax = 100f;
	string countStr = "000";
	int countInt;
	float countFLT;
	
	Text counttxt;
	Image circle;
	
	public Transform player;
	public Transform dona;

	Vector3 spot;

	// Use this for initialization
	void Start () {
		spot = player.position;
		count = 0;
		countMax = 100f;
		circle = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		float dist = Vector3.Distance(player.position,spot);

		// Draining at 40 per second takes 2.5 seconds to empty from 100.
		if(dist > 50) { count -= 40*Time.deltaTime; if(count<=0){count=0;} }

		// While spraying, the spot follows the player, so the timer stays full.
		if(JavaGlobal.spraying)
		{ spot = player.position; count = countMax; }
	}
	
	void Update()
	{

		if(Police.hotBox==true) { circle.color = new Color(1f,0f,0f,0.5f);}
		else
		{
		float distCol = Vector3.Distance(dona.position,player.position);
		
		// Green and blue scale with the distance to dona. For example, at 50 units the color is
		// (1, 0.5, 0.5): redder when near, white from 100 units.
		circle.color = new Color(1f,distCol/100f,distCol/100f,1);
		}

		// During a hot box the ring shows full, whatever the count.
		if(Police.hotBox==false)
		{countFLT = count/100f;}
		else {countFLT = 1f;}

		circle.fillAmount = countFLT;
	}
}
