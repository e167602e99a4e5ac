/*
 * Shows this tab's image only when CreatePlayer.menu equals its type and the start item isn't
 * selected. The image is dimmed to grey while the color row is active.
 */
using UnityEngine;

using UI=UnityEngine.UI;

public class Type : MonoBehaviour {

	public int type;
	
	public UI.Image sprite;
	void Start () {
	}
	
	void Update () {
		if(!CreatePlayer.start){
			if(CreatePlayer.menu==type){
				sprite.enabled=true;
				
				if(CreatePlayer.colors){
					sprite.color=new Color(0.5f,0.5f,0.5f);
				}
				else{
					sprite.color=new Color(1,1,1);
				}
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
