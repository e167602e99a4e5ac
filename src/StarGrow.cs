using UnityEngine;
using System.Collections;

/// <summary>
/// Pulses the scale to 1.0 for 0.08 seconds whenever Score.add is set, then returns it to 0.7.
/// </summary>
public class StarGrow : MonoBehaviour {

	float size = 0.7f;

	void Start()
	{

	}
	
	void Update()
	{
		// A new Grow starts on every frame while Score.add stays true.
		if(Score.add == true)
		{StartCoroutine("Grow");}

		transform.localScale = new Vector3(size,size,size);
	}

	IEnumerator Grow()
	{
		size = 1.0f;
		yield return new WaitForSeconds(0.08f);
		size = 0.7f;
	}
}
