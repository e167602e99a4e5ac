/*
 * Shows this swatch's highlight only while the color row is active and CreatePlayer.colora equals
 * this swatch's color index.
 */
using UnityEngine;

using UI = UnityEngine.UI;

public class ColorSelect : MonoBehaviour {
	public int color;
	public UI.Image sprite;
	
	
	void Start () {
	}
	
	void Update () {
		if(CreatePlayer.colors){
			if(CreatePlayer.colora==color){
				sprite.enabled=true;
			}
			else{
				sprite.enabled=false;
			}
		}
		else{
			sprite.enabled=false;
		}
	}
}
