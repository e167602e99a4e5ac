/*
 * Moves a star upward toward a local y of 875, then flags Score.add and removes itself.
 */
using UnityEngine;

public class StarFly : MonoBehaviour {

	private Vector3 move;

	void Start()
	{
		move = transform.localPosition;
	}

	void  FixedUpdate()
	{
		float dist = transform.localPosition.y-875;

		// Each step covers 6% of the remaining distance, so the star slows as it nears 875. It is
		// destroyed past 850.
		if(move.y<875)
		{move.y+=dist*-0.06f;}

		if(move.y > 850)
			{Score.add = true; Destroy(gameObject);}
		
		transform.localPosition = move;
	}
}
