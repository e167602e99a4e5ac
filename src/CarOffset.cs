/*
 * While Police.hotBox is set, shows the car and turns this object about z from 0 toward -292
 * degrees at 50 per second. Everything resets once hotBox clears and CopCar.CopCount is 0.
 */
using UnityEngine;

public class CarOffset : MonoBehaviour {

	public GameObject car;
	Quaternion rot;
	float amount;
	void Start () {
		car.active=false;
	}
	
	void FixedUpdate () {
	
		if(Police.hotBox){
		
			car.active=true;
			rot.eulerAngles=new Vector3(0,0,-292);
			 
			if(amount>-292){
				amount-=50*Time.deltaTime;
				rot.eulerAngles=new Vector3(0,0,amount);
			}
			else{
				amount=-292;
			}
			

			transform.rotation=rot;
			
		}
		if(!Police.hotBox && CopCar.CopCount==0){
			car.active=false;
			amount=0;
			rot=Quaternion.identity;
		}
	}
}
