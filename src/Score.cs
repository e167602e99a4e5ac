using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The star count on the HUD. A star that StarFly brings in raises add; it is counted once and
/// cleared after every Update, StarGrow's too, has seen it.
/// </summary>
public class Score : MonoBehaviour {

	public static bool add;

	Text score;

	void Start () {
		score = GetComponent<Text>();
	}

	void Update () {
		if(add) { Stars.gained++; }

		score.text = Stars.gained.ToString();
	}

	void LateUpdate () {
		add = false;
	}
}
