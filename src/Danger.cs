/*
 * Shows the warning image while Timer.count is positive, Police.hotBox is set or CopCar.manhunt is
 * on, and uses the manhunt sprite during a manhunt.
 */
using UnityEngine;

using UI=UnityEngine.UI;
public class Danger : MonoBehaviour {
	UI.Image sprite;
	public Sprite danger;
	public Sprite manhunt;

	void Start () {
		sprite=gameObject.GetComponent<UI.Image>();
	}
	
	void Update () {
		if(Timer.count>0 || Police.hotBox || CopCar.manhunt){
			sprite.enabled=true;
		}
		else{
			sprite.enabled=false;
		}
		
		if(CopCar.manhunt){
			sprite.sprite = manhunt;
		}
		else{
			sprite.sprite = danger;
		}
		
	
	}
}
