/*
 * Tints this UI image red while CreatePlayer.start is set and white otherwise.
 */
using UnityEngine;

using UI=UnityEngine.UI;

public class StartSelect : MonoBehaviour {

	UI.Image sprite;
	
	void Start () {
		sprite=GetComponent<UI.Image>();
	}
	
	void Update () {
		if(CreatePlayer.start){
			sprite.color=new Color(1f,0,0);
		}
		else{
			sprite.color=new Color(1f,1f,1f);
		}
	}
}
