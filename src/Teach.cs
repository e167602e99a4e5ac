/*
 * Hides four hint objects at start, then shows each one once its game condition holds. Update
 * never hides them again.
 */
using UnityEngine;

public class Teach : MonoBehaviour {

	public GameObject click;
	public GameObject danger;
	public GameObject fill;
	public GameObject advance;
	// Use this for initialization
	void Start () {
		click.active = false;
		danger.active = false;
		fill.active = false;
		advance.active = false;
	}
	
	// Update is called once per frame
	void Update ()
       {
		// The click hint appears once character creation is over and JavaGlobal.spot is not 2.
		if(GuyController.createACharacter==false && JavaGlobal.spot!=2) { if(click!=null){click.active = true;}}

		if(danger!=null && Timer.count > 0) { danger.active = true; }

		// The fill hint shows only when at least tier 2 is pending.
		if(fill!=null && Stars.pending> 1) { fill.active = true; }

		if(advance!=null && Stars.gained> 0) { advance.active = true; }
	}
}
