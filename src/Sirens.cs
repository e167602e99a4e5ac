/*
 * Flashes a siren light and its flare object. alternate grows by 15 per second and flips red once
 * it passes 3, about every 0.2 seconds, and redSide decides whether this light shows during the
 * red or the other phase.
 */
using UnityEngine;

public class Sirens : MonoBehaviour {
	public bool redSide;
	private bool red;
	private float alternate;
	private Light lights;
	public GameObject flare;
	
	// Use this for initialization
	void Start () {
		lights = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		alternate += 15 * Time.deltaTime;
		if (alternate> 3){
			alternate = 0;
			red = !red;
		}
		
		if (redSide){
			if (red) {
				lights.enabled = true;
				flare.active = true;
			}
			else {
				lights.enabled = false;
				flare.active = false;
			}
		}
		
		else {
			if (!red) {
				lights.enabled = true;
				flare.active = true;
			}
			else {
				lights.enabled = false;
				flare.active = false;
			}
		}
	}
}
