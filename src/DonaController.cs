/*
 * FixedUpdate moves a Rigidbody character back and forth between four named corners, using side
 * and left to pick the next target. When Police.hotBox is set, she stops, waves and turns toward
 * the player instead. Update only disables player collision and picks the speed cap. A qualifying
 * collision starts Delete, which holds her in a hit pose for three seconds and then sets hotBox.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The landlady: walks a loop of corners and raises Police.hotBox when the player comes within
/// playerDistance.
/// </summary>
public class DonaController : MonoBehaviour {
	float playerDistance=20; //how close the actor has to be before he notices the player
	public GameObject player;
	public GameObject car;
	public bool running;
	
	float hopSpeed=20; 
	float runSpeed=75;
	/// <summary>
	/// Ground speed cap, captured from maxSpeed in Start so Update can restore it after using
	/// airSpeed.
	/// </summary>
	float startMax;
	
	float maxSpeed=5;
	/// <summary>
	/// Current patrol leg, 0 to 2. It is static, so every instance shares it.
	/// </summary>
	public static int side;
	bool jumpUp;
	bool hurt;
	float airSpeed=15;
	
	Quaternion targetRotation;
	
	Transform to;
	
	Rigidbody rigidbody;
	
	float speed=5;

	float timer;
	
	bool goBack;
	
	bool isGrounded=true;
		
	GameObject Corner1;
	GameObject Corner2;
	GameObject Corner3;
	GameObject Corner4;
	GameObject Train;
	float min;
	/// <summary>
	/// Travel direction: false walks legs 0→1→2 toward Corner4, and true walks back toward Corner1.
	/// </summary>
	bool left;


	void Start () {
		side=0;
		startMax=maxSpeed;
		
		running=true;
		side=Corner.side;
		
		player=GameObject.Find("Player");
		
		Corner1=GameObject.Find("Corner1");
		Corner2=GameObject.Find("Corner2");
		Corner3=GameObject.Find("Corner3");
		Corner4=GameObject.Find("Corner4");
		

		Train=GameObject.Find("station02");

		rigidbody=GetComponent<Rigidbody>();
		
		// wave sits on layer 1 above idle and walk, so it plays over them instead of competing in
		// the same layer.
		GetComponent<Animation>()["idle"].layer = 0;
		GetComponent<Animation>()["walk"].layer = 0;
		GetComponent<Animation>()["wave"].layer = 1;
		
		GetComponent<Animation>()["wave"].speed=1;
		GetComponent<Animation>()["walk"].speed=1;
	}
	
	void Update () {
	
		// Makes physics skip contacts between the player's collider and this one; this is
		// reapplied every frame.
		Physics.IgnoreCollision(player.GetComponent<Collider>(),GetComponent<Collider>());
		
		
		
		// Picks the cap that the FixedUpdate velocity clamp uses.
		if(isGrounded){
			maxSpeed=startMax;
		}
		else{
			maxSpeed=airSpeed;
		}
	}
	
	void FixedUpdate(){
	
		float distance=Vector3.Distance(transform.position, player.transform.position);
		
		float distance1 = Vector3.Distance(transform.position,Corner1.transform.position); 
		float distance2 = Vector3.Distance(transform.position,Corner2.transform.position); 
		float distance3 = Vector3.Distance(transform.position,Corner3.transform.position); 
		float distance4 = Vector3.Distance(transform.position,Corner4.transform.position); 
		float trainDist = Vector3.Distance(transform.position, Train.transform.position); 

		
	// While hurt, patrol, detection and the speed clamp are all skipped, and the else branch holds
	// her down.
	if(!hurt){
		
			// Spotting needs the player within 20 units, below height 10, and Timer.count above 1.
			// This class sets hotBox but never clears it.
			if(distance<playerDistance){
				if(player.transform.position.y<10 && Timer.count>1f){
					Police.hotBox=true;
				}
			}
			
			if(!Police.hotBox){
				running=true;
				GetComponent<Animation>().Stop("wave");
			}
			else{
				GetComponent<Animation>().CrossFade("wave");
			
		
			running=false;					
			targetRotation = Quaternion.LookRotation(player.transform.position - transform.position);
			// Zeroing x and z leaves only the y and w parts, so the turn is about the vertical
			// axis.
			targetRotation.x=0; targetRotation.z=0;
			// Slerp by speed*Time.deltaTime moves a fixed fraction per physics step; with the
			// default 0.02 s step, that is 0.1 of the remaining turn.
			transform.rotation = Quaternion.Slerp(transform.rotation, 
               targetRotation, speed * Time.deltaTime);	
			}
			
			if(running){
				GetComponent<Rigidbody>().AddRelativeForce (Vector3.forward*  runSpeed); 
					GetComponent<Animation>().CrossFade("walk");
					
				// Walking back, each leg pins one coordinate to its line (z 49, x -30, z -12) and
				// aims at the corner behind her. Within 15 units of Corner1, she turns round.
				if(left){
					if(side==0){
						transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,49);
						targetRotation = Quaternion.LookRotation(Corner1.transform.position - transform.position);
						if(distance1<15){
							left=false;
						}
					}
					if(side==1){
					
						transform.localPosition = new Vector3(-30,transform.localPosition.y,transform.localPosition.z);
						targetRotation = Quaternion.LookRotation(Corner2.transform.position - transform.position);
						if(distance2<15){
							side=0;
						}
					}
					if(side==2){
					
						transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,-12);
						targetRotation = Quaternion.LookRotation(Corner3.transform.position - transform.position);
						if(distance3<15){
							side=1;
						}
					}
					
				}
				else{

					// Walking forward, side only increases, so reaching a corner lets the next
					// leg's block run in the same step.
					if(side==0){
						transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,49);
						targetRotation = Quaternion.LookRotation(Corner2.transform.position - transform.position);
						if(distance2<15){
							side=1;
						}
					}
					if(side==1){
					
						transform.localPosition = new Vector3(-30,transform.localPosition.y,transform.localPosition.z);
						targetRotation = Quaternion.LookRotation(Corner3.transform.position - transform.position);
						if(distance3<15){
							side=2;
						}
					}
					if(side==2){
					
						transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,-12);
						targetRotation = Quaternion.LookRotation(Corner4.transform.position - transform.position);
						if(distance4<15){
				
							left=true;
						}
					}
				}
				
				
				targetRotation.x=0; targetRotation.z=0;
				transform.rotation = Quaternion.Slerp(transform.rotation, 
               targetRotation, speed * Time.deltaTime);
			}
			
			
		
		// Clamps x and z velocity separately to ±maxSpeed and leaves y free; for example, with a
		// cap of 5, an x velocity of 8 becomes 5 and -7 becomes -5.
		if(GetComponent<Rigidbody>().velocity.x > maxSpeed) {
       		GetComponent<Rigidbody>().velocity = new Vector3(maxSpeed,GetComponent<Rigidbody>().velocity.y,GetComponent<Rigidbody>().velocity.z);
        
    	}
    	
    	if(GetComponent<Rigidbody>().velocity.x < -maxSpeed) {
       		GetComponent<Rigidbody>().velocity = new Vector3(-maxSpeed,GetComponent<Rigidbody>().velocity.y,GetComponent<Rigidbody>().velocity.z);
        
    	}
    	if(GetComponent<Rigidbody>().velocity.z > maxSpeed) {
       		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,GetComponent<Rigidbody>().velocity.y,maxSpeed);
        
    	}
    	
    	if(GetComponent<Rigidbody>().velocity.z < -maxSpeed) {
       		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,GetComponent<Rigidbody>().velocity.y,-maxSpeed);
        
    	}
    	
			GetComponent<Animation>().Stop("hit");
		}
		else{
			// Hurt pose: plays hit, tips her to 90 degrees on x and zeroes her velocity every
			// step.
			GetComponent<Animation>().Play("hit");
			transform.localEulerAngles= new Vector3(90,transform.localEulerAngles.y,transform.localEulerAngles.z);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
	}
	
	IEnumerator Delete(){
		hurt=true;
		
		yield return new WaitForSeconds(3);
		Police.hotBox=true;
		
		hurt=false;
		isGrounded=true;
	}
	
	void OnCollisionEnter(Collision other){
		 RaycastHit hit;
		  // Only a Player-tagged contact counts, and only when a 4-unit ray straight up from her
		  // position hits a collider.
		  if (other.gameObject.tag == "Player") {
		  	 if(Physics.Raycast (transform.position, transform.up,out hit, 4.0f)){
		  	 	StartCoroutine("Delete");
		  	 }
		  }
		
		
	}
}
