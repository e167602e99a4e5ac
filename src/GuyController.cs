/*
 * Drives the player character with a Rigidbody and legacy Animation. Update records jump presses,
 * moves Corner.side between four wall sides by local position and turns the body toward direction.
 * FixedUpdate runs one of hanging, climbing or walking, read from the keyboard axes on PC or from
 * navigation controllers otherwise, then caps horizontal speed and calls Jump. Trigger and
 * collision callbacks set the flags isGrounded, climbing, hanging and pipeTop that those branches
 * read. While the static createACharacter is true, physics steps do nothing and Update only holds
 * a fixed yaw.
 */
using UnityEngine;

public class GuyController : MonoBehaviour {
	public static bool createACharacter = true;
	/// <summary>
	/// Target position for kinematic moves: hanging, climbing and roof steps edit it and then write
	/// it to transform.position, while walking re-reads it from the real position each step.
	/// </summary>
	private Vector3 move;
	private Quaternion rotation;
	private bool isGrounded;
	private bool jumped;
	// A jump press (Jump, or a mouse button with the controllers) seen by Update, kept until the
	// next physics step uses it.
	private bool jumpDown;
	// Whether the last physics step could have jumped: not kinematic, and on PC not in paint mode.
	// A press that closes the bag or leaves paint mode was made while it could not, and makes no
	// jump on the next step either.
	private bool jumpFree;
	private float heldX;
	private int held;
	/// <summary>
	/// Static so other scripts can read it; it is cleared in Start because statics keep their value
	/// across a scene reload such as the fall reset in Jump.
	/// </summary>
	public static bool climbing;
	private bool canExit;
	private bool roof;
	private bool roofReset;
	private bool hanging;
	private bool edge;
	private float edgez;
	/// <summary>
	/// Guards the one-time drop of 2 down and 3 back when a hang starts, so climbing back up undoes
	/// that offset only once.
	/// </summary>
	private bool moved;
	private float timer;
	public bool train;
	/// <summary>
	/// Sideways force applied per physics step while walking; maxSpeed then caps the resulting x
	/// velocity at ±20.
	/// </summary>
	private float speed = 75f;
	private float maxSpeed = 20f;
	private Vector3 rigid;
	public Transform pipeTrigger;
	/// <summary>
	/// World x of the pipe being climbed, taken from pipeTrigger when a Pipe trigger is entered;
	/// climbing holds move.x on it.
	/// </summary>
	private float pipe;
	private bool pipeTop;
	/// <summary>
	/// Guards the one-time z offset (+9 when a climb starts, +3 on arriving at the roof) so it is
	/// not added every step; cleared at roof height or ground level.
	/// </summary>
	private bool movez;
	
	/// <summary>
	/// Facing used by Update's LookRotation; it starts along +x and keeps its last value while
	/// there is no input.
	/// </summary>
	private Vector3 direction = new Vector3(1, 0, 0);
	
	public bool canJump = true;
	float jump = 500f;
	/// <summary>
	/// Extra upward force per step while jump stays held, restored whenever grounded; heldSpeed
	/// scales x velocity each airborne step, so 20 becomes 19.4.
	/// </summary>
	int heldDown = 100;
	float heldSpeed = 0.97f;
	float floorz = -2;
	float climbSpeed = 0.05f;
	float roofz = 10;
	float hangSpeed = 0.1f;
	/// <summary>
	/// Seconds of held-jump boost: after 0.2 s of holding, held drops to 0 until the next landing.
	/// </summary>
	float interval = 0.2f;

	void Start () {
		move = transform.localPosition;
		// Layers set precedence: jump on 1 and hang, hit and spray on 2 play over idle, run and
		// climb on layer 0.
		GetComponent<Animation>()["idle"].layer = 0;
		GetComponent<Animation>()["run"].layer = 0;
		GetComponent<Animation>()["jump"].layer =1;
		GetComponent<Animation>()["climb"].layer = 0;
		GetComponent<Animation>()["hang"].layer = 2;
		GetComponent<Animation>()["hit"].layer = 2;
		GetComponent<Animation>()["spray"].layer = 2;
		climbing = false;
		if(train)
			transform.position = new Vector3(0,0,-2);
	}
	void FixedUpdate(){
		if (!createACharacter) {
			if(JavaGlobal.pc){
			if(!JavaGlobal.paintMode || JavaGlobal.pc){
			// Hanging holds the body kinematic on move and keeps Stamina.holding set for as long
			// as the hang lasts.
			if(hanging){
				// Tiring ends the hang; because moved is also cleared, the drop block below runs
				// again in the same step, lowering move by 4 and moving it back by 6 in total.
				if(Stamina.tired){
					move.y -= 2;
					move.z -= 3;
					roof = false;
					hanging = false;
					moved = false;
				}
				GetComponent<Rigidbody>().isKinematic = true;
				GetComponent<Animation>().Play("hang");
				Stamina.holding = true;
				isGrounded = true;
				direction = Vector3.right;
				if(!moved){
					move.y -= 2;
					move.z -= 3;
					transform.position = move;
					moved = true;
				}
				// Up on the vertical axis climbs back: 3 up, plus 3 forward on the train, undoing
				// the height of the entry drop.
				if(Input.GetAxis("Vertical") > 0 && !JavaGlobal.paintMode){
					JavaGlobal.paintMode = false;
					hanging = false;
					move.y += 3;
					if(train)
						move.z += 3;
					transform.position = move;
				}
				// A jump press also climbs back, undoing the offset only if the drop was applied,
				// and leaves paint mode.
				if(jumpDown){
				if(moved){
					move.y += 3;
					if(train)
						move.z += 3;
					transform.position = move;
					moved = false;
				}
					hanging = false;
					JavaGlobal.paintMode = false;
				}
			}else{
			// Clearing moved here lets the next hang apply its drop afresh.
			GetComponent<Animation>().Stop("hang");
			moved = false;
			if(train){
				if(transform.position.y < -3){
					floorz = -7;
				}
			}
			// Above y 14 the character counts as on the roof and below -2 as at ground level; both
			// end climbing and rearm the z offset.
			if(transform.position.y > 14){
				climbing = false;
				roof = true;
				movez = false;
			}if(transform.position.y < -2){
				climbing = false;
				roof = false;
				movez = false;
			}else if(Input.GetAxis("Vertical") <= -0.1f && pipeTop){
				if(roof){
					GetComponent<Rigidbody>().isKinematic = true;
					roof = false;
					isGrounded = false;
					move.y -= 3;
					move.z -= 12;
				}else{
					GetComponent<Rigidbody>().isKinematic = false;
					}
			}
			// Climbing moves kinematically: the first step shifts 9 along z, then the position
			// follows move every step.
			if(climbing){
				GetComponent<Rigidbody>().isKinematic = true;
				if(!movez){
					move.z += 9;
					movez = true;
				}
				transform.position = move;
			}else if(GetComponent<Rigidbody>().isKinematic){
				if(roof && !movez){
					move.z += 3;
					movez = true;
				}
				transform.position = move;
				GetComponent<Rigidbody>().isKinematic = false;			
			}
			// Walking resyncs move to the real position, so a later kinematic phase starts from
			// where physics left the body.
			if(!climbing){
				Stamina.holding = false;
				move = transform.position;
				// Off the train, near the ground (y < 2) the character is pinned to the wall line
				// of its side: z 54, x -34, z -14 or x 75 for sides 0 to 3.
				if(!train){
					if(Corner.side == 0){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 54);
					}if(Corner.side == 1){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(-34, transform.localPosition.y, transform.localPosition.z);
					}if(Corner.side == 2){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -14);
					}if(Corner.side == 3){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(75, transform.localPosition.y, transform.localPosition.z);
					}
				}
				// While the palette is open the body is frozen kinematic and input is ignored.
				if(!Pallete.on){
					GetComponent<Rigidbody>().isKinematic = false;
					JavaGlobal.x = Input.GetAxis("Horizontal");
					JavaGlobal.y = Input.GetAxis("Vertical");
					if(Input.GetAxis("Horizontal") == 0)
						{
							GetComponent<Animation>()["idle"].speed = 0.3f;
							GetComponent<Animation>().CrossFade("idle");
						}
					// Force is applied against the axis sign, so right input pushes toward -x,
					// matching the -Horizontal in direction.
					if(Input.GetAxis("Horizontal") > 0){
						GetComponent<Rigidbody>().AddForce(-speed, 0, 0);
						GetComponent<Animation>().CrossFade("run");
					}
					if(Input.GetAxis("Horizontal") < 0){
						GetComponent<Rigidbody>().AddForce(speed, 0, 0);
						GetComponent<Animation>().CrossFade("run");
					}
					// direction changes only on input, so the character keeps its last facing
					// while idle.
					if(Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0)
						direction = new Vector3(-Input.GetAxis("Horizontal"), 0 , Input.GetAxis("Vertical"));
				}else{
					GetComponent<Rigidbody>().isKinematic = true;
				}
			}else if(climbing){
				Stamina.holding = true;
				isGrounded = true;
				direction = Vector3.right;
				GetComponent<Animation>().Play("climb");
				move.x = pipe;
				if(Input.GetAxis("Vertical") == 0){
					GetComponent<Animation>()["climb"].speed = 0;
				}else{
					GetComponent<Animation>()["climb"].speed = 1;
				}
				if(Input.GetAxis("Vertical") > 0){
					move.y += climbSpeed;
				}if(Input.GetAxis("Vertical") < 0){
					move.y -= climbSpeed;
				}
				if(Input.GetAxis("Horizontal") != 0){
					canExit = true;
				}
					
			}else{
				GetComponent<Animation>().Stop("climb");
			}}}
			}else{
				
				//PSMove
				for(int id =0; id<7; id++){
				NavController nav = PSMoveInput.NavControllers[id];
				if(nav.Connected && !JavaGlobal.paintMode){
					NavData nd = nav.Data;
					if(hanging){
				if(Stamina.tired){
					move.y -= 2;
					move.z -= 3;
					roof = false;
					hanging = false;
					moved = false;
				}
				GetComponent<Rigidbody>().isKinematic = true;
				GetComponent<Animation>().Play("hang");
				Stamina.holding = true;
				isGrounded = true;
				direction = Vector3.right;
				if(!moved){
					move.y -= 2;
					move.z -= 3;
					transform.position = move;
					moved = true;
				}
				if(jumpDown){
				if(moved){
					move.y += 3;
					if(train)
						move.z += 3;
					transform.position = move;
					moved = false;
				}
					hanging = false;
					JavaGlobal.paintMode = false;
				}
			}else{
			GetComponent<Animation>().Stop("hang");
			moved = false;
			if(train){
				if(transform.position.y < -3){
					floorz = -7;
				}
			}
			if(transform.position.y > 14){
				climbing = false;
				roof = true;
				movez = false;
			}if(transform.position.y < -2){
				climbing = false;
				roof = false;
				movez = false;
			}else if(JavaGlobal.y <= -20 && pipeTop){
				if(roof){
					GetComponent<Rigidbody>().isKinematic = true;
					roof = false;
					isGrounded = false;
					move.y -= 3;
					move.z -= 12;
				}else{
					GetComponent<Rigidbody>().isKinematic = false;
					}
			}
			if(climbing){
				GetComponent<Rigidbody>().isKinematic = true;
				if(!movez){
					move.z += 9;
					movez = true;
				}
				transform.position = move;
			}else if(GetComponent<Rigidbody>().isKinematic){
				if(roof && !movez){
					move.z += 3;
					movez = true;
				}
				transform.position = move;
				GetComponent<Rigidbody>().isKinematic = false;			
			}
			if(!climbing){
				Stamina.holding = false;
				move = transform.position;
				if(!train){
					if(Corner.side == 0){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 54);
					}if(Corner.side == 1){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(-35, transform.localPosition.y, transform.localPosition.z);
					}if(Corner.side == 2){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -14);
					}if(Corner.side == 3){
						if(transform.position.y < 2)
							transform.localPosition = new Vector3(75, transform.localPosition.y, transform.localPosition.z);
					}
				}
				if(!Pallete.on){
					GetComponent<Rigidbody>().isKinematic = false;
					// Idle is chosen from this controller's raw x reading, while running and
					// facing use the stored JavaGlobal values.
					if(nd.ValueAnalog.x >= -20f && nd.ValueAnalog.x <= 20f)
						{
							GetComponent<Animation>()["idle"].speed = 0.3f;
							GetComponent<Animation>().CrossFade("idle");
						}else{
							GetComponent<Animation>().Stop("idle");
						}
					if(JavaGlobal.x >= 20){
						GetComponent<Rigidbody>().AddForce(-speed, 0, 0);
						GetComponent<Animation>().CrossFade("run");
					}
					if(JavaGlobal.x <= -20){
						GetComponent<Rigidbody>().AddForce(speed, 0, 0);
						GetComponent<Animation>().CrossFade("run");
					}
					if(JavaGlobal.x <= -20f || JavaGlobal.x >= 20f || JavaGlobal.y <= -20 || JavaGlobal.y >= 20)
						direction = new Vector3(-JavaGlobal.x, 0 , JavaGlobal.y);
				}else{
					GetComponent<Rigidbody>().isKinematic = true;
				}
			}else if(climbing){
				Stamina.holding = true;
				isGrounded = true;
				direction = Vector3.right;
				GetComponent<Animation>().Play("climb");
				move.x = pipe;
				if(JavaGlobal.y >= -20f && JavaGlobal.y <= 20f){
					GetComponent<Animation>()["climb"].speed = 0;
				}else{
					GetComponent<Animation>()["climb"].speed = 1;
				}
				if(JavaGlobal.y >= 20){
					move.y += climbSpeed;
				}if(JavaGlobal.y <= -20f){
					move.y -= climbSpeed;
				}
				if(JavaGlobal.x >= -20 && JavaGlobal.x <= 20){
					canExit = true;
				}
					
			}else{
				GetComponent<Animation>().Stop("climb");
			}
					
					
					}
					// The readings are stored only after the logic above, so each pass acts on the
					// stick values of the previous connected controller or the previous step.
					JavaGlobal.x = nd.ValueAnalog.x;
					JavaGlobal.y = nd.ValueAnalog.y;
				}
				
				}
			
			}
			// Horizontal speed is clamped to ±maxSpeed: an x velocity of 27 becomes 20, with y and
			// z kept.
			rigid = GetComponent<Rigidbody>().velocity;
			if (rigid.x > maxSpeed)
				rigid.x = maxSpeed;
			if (rigid.x < -maxSpeed)
				rigid.x = -maxSpeed;
			GetComponent<Rigidbody>().velocity = rigid;
			// Jump runs last so it sees the flags and kinematic state this step left behind.
			Jump();
		}
	}
	void Update () {
		if (createACharacter) {
			transform.eulerAngles = new Vector3 (0f, 130f, 0f);
		} else {	
			if (JavaGlobal.pc ? Input.GetButtonDown ("Jump") : Input.GetMouseButtonDown (0) || Input.GetMouseButtonDown (1))
				jumpDown = true;
			// The side changes when the position passes a corner, e.g. on side 0 an x above 76
			// moves to side 3; the checks run in sequence, so one frame can change the side more
			// than once.
			if (Corner.side == 0) {
				if (transform.localPosition.x > 76)
					Corner.side = 3;
				if (transform.localPosition.x < -35)
					Corner.side = 1;
			}if (Corner.side == 3) {
				if (transform.localPosition.z > 54)
					Corner.side = 0;
				if (transform.localPosition.z < -14)
					Corner.side = 2;
			}if (Corner.side == 2) {
				if (transform.localPosition.x > 75)
					Corner.side = 3;
				if (transform.localPosition.x < -35)
					Corner.side = 1;
			}if (Corner.side == 1) {
				if (transform.localPosition.z > 54)
					Corner.side = 0;
				if (transform.localPosition.z < -14)
					Corner.side = 2;
			}
		
			// A spot value of 0 ends paint mode.
			if (JavaGlobal.spot == 0)
				JavaGlobal.paintMode = false;
		
			// Paint mode keeps the default orientation; otherwise the body looks along direction
			// with y up.
			if (JavaGlobal.paintMode)
				rotation = Quaternion.identity;
			else {
				rotation = Quaternion.LookRotation (direction, Vector3.up);
			}
			transform.rotation = rotation;
		
			// Running out of stamina gives the body back to physics, so it falls from a pipe or
			// edge.
			if (Stamina.tired)
				GetComponent<Rigidbody>().isKinematic = false;
			// The jump animation plays only while airborne and neither climbing nor hanging.
			if ((!isGrounded && !climbing) && !hanging)
				GetComponent<Animation>().Play ("jump");
			else
				GetComponent<Animation>().Stop ("jump");
		}
	}
	void Jump(){
		// Falling speed is capped at 400.
		if(GetComponent<Rigidbody>().velocity.y < -400){
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -400, GetComponent<Rigidbody>().velocity.z);
		}
		if(JavaGlobal.pc){
		// A jump needs a press, a free previous step, canJump and ground contact; being grounded
		// adds force twice, 500 plus 500, for 1000 upward.
		if ((jumpDown && jumpFree && canJump && isGrounded) && !JavaGlobal.paintMode)
		{
			if(isGrounded){
				GetComponent<Rigidbody>().AddForce(0, jump, 0);
				isGrounded = false;
			}
			GetComponent<Rigidbody>().AddForce(Vector3.up * jump);
		}
		// While the button stays held, held adds upward force each step (100 from the ground)
		// until 0.2 s have accumulated, then stays 0 until the next landing.
		if (Input.GetButton ("Jump")) {
			GetComponent<Rigidbody>().AddForce(Vector3.up * held);
			timer += Time.deltaTime;
			if(interval <= timer){
				held=0;
				timer = 0;
			}
		}if(Input.GetButtonUp("Jump")){
			held = 0;
			timer = 0;
		}}else{
			// Without the PC flag the same jump uses either mouse button, and paint mode does not
			// block it here.
			if (jumpDown && jumpFree && canJump && isGrounded){
			if(isGrounded){
				GetComponent<Rigidbody>().AddForce(0, jump, 0);
				isGrounded = false;
			}
			GetComponent<Rigidbody>().AddForce(Vector3.up * jump);
		}
		if (Input.GetMouseButton (0) || Input.GetMouseButton (1)) {
			GetComponent<Rigidbody>().AddForce(Vector3.up * held);
			timer += Time.deltaTime;
			if(interval <= timer){
				held=0;
				timer = 0;
			}
		}if(Input.GetMouseButtonUp(0)){
			held = 0;
			timer = 0;
		}if(Input.GetMouseButtonUp(1)){
			held = 0;
			timer = 0;
		}
		}
		// The press is consumed every step whether or not a jump happened, and jumpFree is
		// recomputed for the next one.
		jumpDown = false;
		jumpFree = !GetComponent<Rigidbody>().isKinematic && !(JavaGlobal.pc && JavaGlobal.paintMode);
		// Being grounded restores the held-jump boost; airborne steps damp x velocity by 3%.
		if(isGrounded){
			held = heldDown;
		}else{
			heldX = GetComponent<Rigidbody>().velocity.x * heldSpeed;
			GetComponent<Rigidbody>().velocity = new Vector3(heldX, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
		}
		// Falling below y -100 reloads scene 0.
		if (transform.position.y < -100) {
			Application.LoadLevel (0);
		}
	}
	/// <summary>
	/// Entering a Pipe starts a climb unless tired and records pipeTrigger's x; entering an Edge
	/// starts a hang unless already climbing.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Pipe"){
			if(!Stamina.tired){
			climbing = true;
				canExit = false;
				pipe = pipeTrigger.position.x;
			}
		}if(other.gameObject.tag == "Edge"){
			if(!climbing){
				hanging = true;
			}
		}
		
	}
	/// <summary>
	/// Staying in a Pipe keeps climbing in step with stamina, so tiring drops the hold; PipeTop
	/// sets pipeTop, which only the exit clears.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if(other.gameObject.tag == "Pipe"){
		if(!Stamina.tired){
			climbing = true;
		}else{
			climbing = false;
		}
		}
		if(other.gameObject.tag == "PipeTop")
			pipeTop = true;
	}
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "PipeTop")
			pipeTop = false;
	}
	/// <summary>
	/// Any contact counts as ground, walls included; a Hater hit adds 1000 upward and 1000 along
	/// the body's forward.
	/// </summary>
	void OnCollisionEnter(Collision other) {
		isGrounded = true;
		if(other.gameObject.tag == "Hater"){
			GetComponent<Rigidbody>().AddForce(Vector3.up * 100 * 10);
			GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 100 * 10);
		}
	}
	
	/// <summary>
	/// On the roof, holding down away from a pipe top starts a hang; any surface other than Floor
	/// or Roof adds 300 downward force each step.
	/// </summary>
	void OnCollisionStay(Collision other) {
		isGrounded = true;
		if(other.gameObject.tag == "Roof"){
			Police.hotBox = false;
			if(!JavaGlobal.paintMode && Input.GetAxis("Vertical") < 0 && !pipeTop)
				hanging = true;
		}
		if(other.gameObject.tag != "Floor"){
			if(other.gameObject.tag != "Roof")
			GetComponent<Rigidbody>().AddForce(-Vector3.up*3 * 100);
		}
	}
	/// <summary>
	/// Leaving any contact clears isGrounded; the next Stay from a remaining contact sets it again.
	/// </summary>
	void OnCollisionExit() {
		isGrounded = false;
	}
}
