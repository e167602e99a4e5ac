/*
 * Drives one officer spawned by the car: Start picks random hair and skin materials and records
 * the side the car arrived on, and FixedUpdate steers a rigidbody each physics step. Within
 * playerDistance of the player the officer runs at them, routing around the block through four
 * corner objects when the shared Corner.side differs from its own. Out of range it idles for one
 * step, then runs back to the car by the same corner routing. Touching the player reloads scene 1,
 * and touching the car while returning lowers CopCar.CopCount once and destroys the officer, which
 * lets the car leave.
 */
using UnityEngine;
using System.Collections;

public class CopController : MonoBehaviour {
	public GameObject player;
	public GameObject car;
	/// <summary>
	/// True while chasing; set whenever the player is within playerDistance and cleared by the idle
	/// step, so chasing and returning never both steer in the same step.
	/// </summary>
	public bool running;
	/// <summary>
	/// Chase radius, 50 by default; a manhunt raises it to 1000, and since nothing here lowers it
	/// again, it stays 1000 for the life of this officer.
	/// </summary>
	private float playerDistance = 50f;
	private float hopSpeed = 20f;
	public float runSpeed = 100f;
	public float maxSpeed = 20f;
	/// <summary>
	/// Slerp rate for turning, multiplied by Time.deltaTime; with a 0.02 s step each turn covers a
	/// tenth of the remaining angle.
	/// </summary>
	private float speed = 5f;
	private int skin;
	public Renderer head;
	public Renderer LHand;
	public Renderer RHand;
	public Material skin1;
	public Material skin2;
	public Material skin3;
	public Material skin4;
	public Material skin5;
	private int hair;
	private int hairColor;
	public Renderer shortHair;
	public Renderer longHair;
	public Material hair1;
	public Material hair2;
	public Material hair3;
	public Material hair4;
	public Material hair5;
	private bool jumpUp;
	private Quaternion targetRotation;
	private Transform to;
	private Rigidbody rigidbody;
	/// <summary>
	/// timer counts idle steps and goBack selects the return-to-car path; both are reset whenever
	/// the player comes back in range.
	/// </summary>
	private float timer;
	private bool goBack;
	private GameObject Corner1;
	private GameObject Corner2;
	private GameObject Corner3;
	private GameObject Corner4;
	private GameObject Pipe;
	private float min;
	/// <summary>
	/// side is the block side the officer is on now and changes as it passes corners, while carside
	/// keeps the side the car arrived on; both start from Corner.side, with values 0 to 3.
	/// </summary>
	private int side;
	private int carside;
	// Set once this officer has left at the car, so the count drops once before the removal.
	private bool left;
	// Use this for initialization
	void Start () {
		running = false;
		side = Corner.side;
		carside = Corner.side;
		// Objects are found by name and path; if one is absent, Find returns null and FixedUpdate
		// fails on its first use.
		player = GameObject.Find("Block01/Player");
		car = GameObject.Find("Block01/Cops/CopCar02(Clone)");
		Corner1 = GameObject.Find ("Corner1");
		Corner2 = GameObject.Find ("Corner2");
		Corner3 = GameObject.Find ("Corner3");
		Corner4 = GameObject.Find ("Corner4");
		Pipe = GameObject.Find ("PipeBottom");
		rigidbody = GetComponent<Rigidbody>();
		// Idle and run share layer 0, so a CrossFade to one fades out the other.
		GetComponent<Animation>()["idle"].layer = 0;
		GetComponent<Animation>()["run"].layer = 0;
		// Integer Random.Range excludes the upper bound, so hair is 0 or 1, hairColor is 0 to 3
		// and skin is 0 to 4.
		hair = Random.Range(0, 2);
		hairColor = Random.Range(0, 4);
		skin = Random.Range(0,5);
		
		// hair 0 shows the short mesh and hides the long one, hair 1 the reverse, and hairColor
		// picks the material for whichever mesh is shown.
		if (hair == 0){
			shortHair.enabled = true;
			longHair.enabled = false;
			if (hairColor == 0){
				shortHair.material = hair1;
			}
			if (hairColor == 1){
				shortHair.material = hair2;
			}
			if (hairColor == 2){
				shortHair.material = hair3;
			}
			if (hairColor == 3){
				shortHair.material = hair4;
			}
			if (hairColor == 4){
				shortHair.material = hair5;
			}
		}
		else {
			shortHair.enabled = false;
			longHair.enabled = true;
			if (hairColor == 0){
				longHair.material = hair1;
			}
			if (hairColor == 1){
				longHair.material = hair2;
			}
			if (hairColor == 2){
				longHair.material = hair3;
			}
			if (hairColor == 3){
				longHair.material = hair4;
			}
			if (hairColor == 4){
				longHair.material = hair5;
			}
		}
		// Head and both hands get the same skin material so they match.
		if (skin == 0) {
			head.material = skin1;
			LHand.material = skin1;
			RHand.material = skin1;
		}
		if (skin == 1){
			head.material = skin2;
			LHand.material = skin2;
			RHand.material = skin2;
		}
		if (skin == 2){
			head.material = skin3;
			LHand.material = skin3;
			RHand.material = skin3;
		}
		if (skin == 3){
			head.material = skin4;
			LHand.material = skin4;
			RHand.material = skin4;
		}
		if (skin == 4){
			head.material = skin5;
			LHand.material = skin5;
			RHand.material = skin5;
		}
	}
	void FixedUpdate () {
		// Distances to the player and to all four corners are measured once per step and reused by
		// every routing branch below.
		float distance = Vector3.Distance (transform.position, player.transform.position);
		float distance1 = Vector3.Distance (transform.position, Corner1.transform.position);
		float distance2 = Vector3.Distance (transform.position, Corner2.transform.position);
		float distance3 = Vector3.Distance (transform.position, Corner3.transform.position);
		float distance4 = Vector3.Distance (transform.position, Corner4.transform.position);
		if (CopCar.manhunt) {
			playerDistance = 1000f;
		}
		// Within 15 units the paint flags are cleared, whether or not the officer is chasing.
		if (distance < 15) {
			JavaGlobal.paintMode = false;
			Pallete.on = false;
		}
		// In range: chase, reset the idle timer, cancel any return and raise Police.hotBox.
		if (distance < playerDistance) {
			running = true;
			timer = 0f;
			goBack = false;
			Police.hotBox = true;
		}	
		else {
			// Returning: hotBox is cleared, the officer is pushed forward along its own facing,
			// and the steering below picks the heading.
			if (goBack){
				Police.hotBox = false;
				GetComponent<Rigidbody>().AddRelativeForce (Vector3.forward * runSpeed);
				
				GetComponent<Animation>().CrossFade("run");
					// On the car's side it heads straight for the car. Otherwise the corner map is
					// Corner1 between sides 0 and 3, Corner2 between 0 and 1, Corner3 between 1
					// and 2, and Corner4 between 2 and 3. For an adjacent side it aims at the
					// shared corner, and for the opposite side at the nearer of its two corners.
					// Coming within 15 units of a corner moves side to the side beyond it.
					if (side == carside) {
						targetRotation = Quaternion.LookRotation (car.transform.position - transform.position);
					}
					if (side == 0 && carside == 3) {
						targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
						if (distance1 < 15f) {
							side = 3;
				}
					}
					if (side == 0 && carside == 1) {
						targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
						if (distance2 < 15f) {
							side = 1;
				}
					}
					// Example: on side 0 with the car on side 2, distance1 = 30 and distance2 = 40
					// aim at Corner1. Once Corner1 is under 15 away, side becomes 3, and because
					// these are plain ifs in order, the side 3 to 2 block below retargets Corner4
					// in the same step.
					if (side == 0 && carside == 2) {
						min = Mathf.Min(distance1, distance2);
							if (min == distance1) {
								targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
					}
							else {
								targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
					}
							if (distance1 < 15f) {
								side = 3;
					}
							if (distance2 < 15f) {
								side = 1;
					}
				}
					if (side == 3 && carside == 2) {
						targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
						if (distance4 < 15f) {
							side = 2;
				}
					}
					if (side == 3 && carside == 0) {
						targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
						if (distance1 < 15f) {
							side = 0;
				}
					}
					if (side == 3 && carside == 1) {
						min = Mathf.Min(distance4, distance1);
							if (min == distance4) {
								targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
					}
							else {
								targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
					}
							if (distance4 < 15f) {
								side = 2;
					}
							if (distance1 < 15f) {
								side = 0;
					}
				}
					if (side == 2 && carside == 1) {
						targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
						if (distance3 < 15f) {
							side = 1;
				}
					}
					if (side == 2 && carside == 3) {
						targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
						if (distance4 < 15f) {
							side = 3;
				}
					}
					if (side == 2 && carside == 0) {
						min = Mathf.Min(distance3, distance4);
							if (min == distance3) {
								targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
					}
							else {
								targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
					}
							if (distance3 < 15f) {
								side = 1;
					}
							if (distance4 < 15f) {
								side = 3;
					}
				}
					if (side == 1 && carside == 2) {
						targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
						if (distance3 < 15f) {
							side = 2;
				}
					}
					if (side == 1 && carside == 0) {
						targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
						if (distance2 < 15f) {
							side = 0;
				}
					}
					if (side == 1 && carside == 3) {
						min = Mathf.Min(distance3, distance2);
							if (min == distance3) {
								targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
					}
							else {
								targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
					}
							if (distance3 < 15f) {
								side = 2;
					}
							if (distance2 < 15f) {
								side = 0;
					}
				}
					// Zeroing x and z leaves only the y and w parts, so the slerp turns the
					// officer about the vertical axis instead of tilting it.
					targetRotation.x = 0f;
					targetRotation.z = 0f;
					transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);
			}
			else {	
				// Out of range and not yet returning: idle at 0.3 speed, stop chasing and turn to
				// face the player.
				GetComponent<Animation>()["idle"].speed = .3f;
				GetComponent<Animation>().CrossFade("idle");
				running = false;
				targetRotation = Quaternion.LookRotation(player.transform.position - transform.position);
				targetRotation.x = 0f;
				targetRotation.z = 0f;
				transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);
				// timer is 0 when a chase ends, so after adding 1 the check passes on this first
				// idle step and the next step takes the return path.
				timer += 1f;
				if (timer > 0f) {
					goBack = true;
				}
			}
		}
			// Chasing uses the same forward push and corner routing as returning, but compares
			// against the live Corner.side instead of the fixed carside, so the route follows that
			// value as it changes.
			if (running){
				GetComponent<Rigidbody>().AddRelativeForce (Vector3.forward * runSpeed);
				
				GetComponent<Animation>().CrossFade("run");
			// On the same side it aims at the player, unless the player is at height 10 or above,
			// in which case it heads for the pipe.
			if (side == Corner.side) {
				if (player.transform.position.y < 10f) {
					targetRotation = Quaternion.LookRotation(player.transform.position - transform.position);
		}
				else {
					targetRotation = Quaternion.LookRotation (Pipe.transform.position - transform.position);
		}
		}	
			if (side == 0 && Corner.side == 3) {
				targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
				if (distance1 < 15f) {
					side = 3;
			}
		}
			if (side == 0 && Corner.side == 1) {
				targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
				if (distance2 < 15f) {
					side = 1;
			}
		}
				
			if (side == 0 && Corner.side == 2) {
				min = Mathf.Min(distance1, distance2);
					if (min == distance1) {
						targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
			}
					else {
						targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
			}
					if (distance1 < 15f) {
					side = 3;
		}
					if (distance2 < 15f) {
					side = 1;
		}
		}
			if (side == 3 && Corner.side == 2) {
				targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
				if (distance4 < 15f) {
					side = 2;
			}
		}
			if (side == 3 && Corner.side == 0) {
				targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
				if (distance1 < 15f) {
					side = 0;
			}
		}
			if (side == 3 && Corner.side == 1) {
				min = Mathf.Min(distance4, distance1);
					if (min == distance4) {
						targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
			}
					else {
						targetRotation = Quaternion.LookRotation (Corner1.transform.position - transform.position);
			}
					if (distance4 < 15f) {
					side = 2;
		}
					if (distance1 < 15f) {
					side = 0;
		}
		}
			if (side == 2 && Corner.side == 1) {
				targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
				if (distance3 < 15f) {
					side = 1;
			}
		}
			if (side == 2 && Corner.side == 3) {
				targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
				if (distance4 < 15f) {
					side = 3;
			}
		}
			if (side == 2 && Corner.side == 0) {
				min = Mathf.Min(distance3, distance4);
					if (min == distance3) {
						targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
			}
					else {
						targetRotation = Quaternion.LookRotation (Corner4.transform.position - transform.position);
			}
					if (distance3 < 15f) {
					side = 1;
		}
					if (distance4 < 15f) {
					side = 3;
		}
		}
			if (side == 1 && Corner.side == 2) {
				targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
				if (distance3 < 15f) {
					side = 2;
			}
		}
			if (side == 1 && Corner.side == 0) {
				targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
				if (distance2 < 15f) {
					side = 0;
			}
		}
			if (side == 1 && Corner.side == 3) {
				min = Mathf.Min(distance3, distance2);
					if (min == distance3) {
						targetRotation = Quaternion.LookRotation (Corner3.transform.position - transform.position);
			}
					else {
						targetRotation = Quaternion.LookRotation (Corner2.transform.position - transform.position);
			}
					if (distance3 < 15f) {
					side = 2;
		}
					if (distance2 < 15f) {
					side = 0;
		}
		}
			targetRotation.x = 0f;
			targetRotation.z = 0f;
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);
			// Hop when stuck: if every velocity component is nonzero yet each is below 0.2 in
			// size, an upward force of 2000 is applied; a component of exactly zero skips the hop.
			if (Mathf.Abs(rigidbody.velocity.x) != 0f){
				if (Mathf.Abs(rigidbody.velocity.y) != 0f) {
					if (Mathf.Abs(rigidbody.velocity.z) != 0f) {
						if (Mathf.Abs(rigidbody.velocity.x) < .2f){
							if (Mathf.Abs(rigidbody.velocity.y) < .2f) {
								if (Mathf.Abs(rigidbody.velocity.z) < .2f ) {
					GetComponent<Rigidbody>().AddRelativeForce (Vector3.up * 2000f);
		}	}	}	}	}	}		}
		
		// x and z velocity are each clamped to plus or minus maxSpeed while y is left alone; with
		// the default 20, (25, 3, -30) becomes (20, 3, -20). This runs whether chasing, returning
		// or idle.
		if (GetComponent<Rigidbody>().velocity.x > maxSpeed) {
			GetComponent<Rigidbody>().velocity = new Vector3 (maxSpeed, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
		}
		if (GetComponent<Rigidbody>().velocity.x < -maxSpeed) {
			GetComponent<Rigidbody>().velocity = new Vector3 (-maxSpeed, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
		}
		if (GetComponent<Rigidbody>().velocity.z > maxSpeed) {
			GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, maxSpeed);
		}
		if (GetComponent<Rigidbody>().velocity.z < -maxSpeed) {
			GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, -maxSpeed);
		}
		
	
		}
		
	/// <summary>
	/// Lowers the car's officer count after ten seconds and then destroys this officer.
	/// </summary>
	IEnumerator Delete () {
		yield return new WaitForSeconds(10.0f);
		CopCar.CopCount--;
		Destroy(gameObject);
	}
	/// <summary>
	/// Touching the player clears the paint and manhunt flags and loads scene index 1; touching the
	/// car only counts while returning.
	/// </summary>
	void OnCollisionEnter (Collision other){
		if (other.gameObject.tag == "Player") {
			JavaGlobal.paintMode = false;
			CopCar.manhunt = false;
			Application.LoadLevel(1);
		}
		if (goBack && !left) {
		if (other.gameObject.tag == "Car") {
		CopCar.CopCount--;
		left = true;
		Destroy (gameObject);
			}	
		}
	}
	/// <summary>
	/// Covers an officer already touching the car when goBack turns on, since Enter fired earlier
	/// while goBack was still false.
	/// </summary>
	void OnCollisionStay (Collision other){
		if (goBack && !left) {
		if (other.gameObject.tag == "Car") {
		CopCar.CopCount--;
		left = true;
		Destroy (gameObject);
			}	
		}
	}
}
