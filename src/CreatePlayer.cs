/*
 * Runs the character creation screen. Start rolls a random appearance into CAC, Update swaps
 * between the creation objects and the gameplay objects, and Interface turns PC stick and Jump
 * input into edits of CAC. Interface moves between three rows held in static flags that the
 * display scripts read: the start item (start), the part tabs (neither flag, menu 0 to 4) and the
 * color swatches (colors, colora 0 to 4). The moved flag lets each stick push make exactly one
 * step, and it clears only when both axes read exactly zero.
 */
using UnityEngine;

public class CreatePlayer : MonoBehaviour {
	
	public GameObject hud;
	public GameObject CACS;
	public GameObject dona;
	public Camera thisOne;
	
	public GameObject camera;
	public GameObject bagCam;
	public GameObject sprayCam;
	
	public GameObject duffle;
	/// <summary>
	/// Copied from GuyController.createACharacter in Start; while true, the creation screen stays
	/// up.
	/// </summary>
	bool on;

	/// <summary>
	/// Selected part tab, matching the CAC field Jump writes on the color row: 0 skin, 1 hair, 2
	/// hat, 3 hood, 4 body.
	/// </summary>
	public static int menu;
	public static int colora;
	bool moved;
	
	public static int type;
	
	public static bool colors;
	public static bool start;
	
	int hair;
	int hatOn;
	int hood;
	
	bool started;
	
	void Start () {
		if(!started){
			// Random.Range with ints excludes the upper bound, so skin, hat and body get 0 to 4
			// and hair gets 0 to 3.
			CAC.skinColor=Random.Range(0,5);
			CAC.hairColor=Random.Range(0,4);
			CAC.hatColor=Random.Range(0,5);
			CAC.bodyColor=Random.Range(0,5);
		        
	        // Each of these is a coin toss: 0 maps to false and 1 maps to true below.
	        hair=Random.Range(0,2);
			hatOn=Random.Range(0,2);
			hood=Random.Range(0,2);
			
			if(hair==0){
				CAC.longHair=false;
			}
			else{
				CAC.longHair=true;
			}
			
			if(hatOn==0){
				CAC.hat=false;
			}
			else{
				CAC.hat=true;
			}
			
			if(hood==0){
				CAC.hoodUp=false;
			}
			else{
				CAC.hoodUp=true;
			}
			
			started=true;
		}
		on=GuyController.createACharacter;
	}
	
	void Update () {
		Interface();
		
		// Cleared every frame, so paint mode stays off while this script runs.
		JavaGlobal.paintMode=false;
		
		if(on){
			CACS.active=true;
			gameObject.active=true;
			duffle.active=false; 
			hud.active=false;
			dona.active=false;
			camera.active=false;
			bagCam.active=false;
			sprayCam.active=false;
		}
		else{
			CACS.active=false;
			// Deactivating its own object stops this Update, so the gameplay objects stay in the
			// state set here.
			gameObject.active=false;
			duffle.active=true; 
			hud.active=true;
			dona.active=true;
			camera.active=true;
			bagCam.active=true;
			sprayCam.active=true;
		}
		
		// Jump on the start item ends creation both here and in GuyController.
		if(start){
			if(Input.GetButtonDown("Jump")){
				on=false;
				GuyController.createACharacter=false;
			}
		}
	
	}
	
	void Interface(){

		
		// Only PC input is handled; in other modes the menu does not change.
		if(JavaGlobal.pc){
			if(start){
				if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
				}
				
				// Up from the start item goes to the color row. Because this sets moved, the color
				// row code below can't act on the same push.
				if(Input.GetAxis("Vertical")>0){
					if(!moved){
						start=false;
						colors=true;
					
						moved=true;
					}
				}
			}
		
		
			if(!colors && !start){
				// Down from the tabs goes to the color row.
				if(Input.GetAxis("Vertical")<0){
					if(!moved){
						colors=true;
					
						moved=true;
					}
				}
				
				// The tabs form a ring: left steps 0→1→2→3→4→0 and right steps back, and every tab
				// change resets colora to 0. A step sets moved, so a later tab block that runs in
				// the same frame can't step again.
				if(menu==0){
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
					
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							menu=1;
							colora=0;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							menu=4;
							colora=0;
							moved=true;
						}
					}
				}
				if(menu==1){
					// Jump toggles long hair; tabs 2 and 3 toggle hat and hood the same way, while
					// tabs 0 and 4 have no toggle.
					if(Input.GetButtonDown("Jump")){
							CAC.longHair=!CAC.longHair;
					}
				
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
					
				if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							menu=2;
							colora=0;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							menu=0;
							colora=0;
							moved=true;
						}
					}
				}
				
				if(menu==2){
					if(Input.GetButtonDown("Jump")){
							CAC.hat=!CAC.hat;
					}
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
					
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							menu=3;
							colora=0;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							menu=1;
							colora=0;
							moved=true;
						}
					}
				}
				if(menu==3){
					
					if(Input.GetButtonDown("Jump")){
							CAC.hoodUp=!CAC.hoodUp;
					}
					
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
					
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							menu=4;
							colora=0;
							moved=true;
						}
					}
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							menu=2;
							colora=0;
							moved=true;
						}
					}
				}
				if(menu==4){
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
					
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							menu=0;
							colora=0;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							menu=3;
							colora=0;
							moved=true;
						}
					}
				}
			}
			
			

			
			
			
			
			// Color row: down returns to the start item and up returns to the tabs.
			if(colors){
				if(Input.GetAxis("Vertical")<0){
					if(!moved){
						start=true;
						colors=false;
						moved=true;
					}
				}
				if(Input.GetAxis("Vertical")>0){
					if(!moved){
						start=false;
						colors=false;
					
						moved=true;
					}
				}
				
				// The swatches form a ring like the tabs: left steps colora 0→1→2→3→4→0 and right
				// steps back.
				if(colora==0){
	
					
					
					// Jump writes the highlighted swatch into the current tab's CAC color field;
					// for example, menu 2 with colora 3 sets CAC.hatColor to 3.
					if(Input.GetButtonDown("Jump")){
						if(menu==0){
							CAC.skinColor=colora;
						}
						if(menu==1){
							CAC.hairColor=colora;
						}
						if(menu==2){
							CAC.hatColor=colora;
						}
						if(menu==3){
							CAC.hoodColor=colora;
						}
						if(menu==4){
							CAC.bodyColor=colora;	
						}
					}
					
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							colora=1;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							colora=4;
							moved=true;
						}
					}
				}
				if(colora==1){
		
			
					
					if(Input.GetButtonDown("Jump")){
						if(menu==0){
							CAC.skinColor=colora;
						}
						if(menu==1){
							CAC.hairColor=colora;
						}
						if(menu==2){
							CAC.hatColor=colora;
						}
						if(menu==3){
							CAC.hoodColor=colora;
						}
						if(menu==4){
							CAC.bodyColor=colora;	
						}
					}
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
						
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							colora=2;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							colora=0;
							moved=true;
						}
					}
				}
				if(colora==2){
					
					
					if(Input.GetButtonDown("Jump")){
						if(menu==0){
							CAC.skinColor=colora;
						}
						if(menu==1){
							CAC.hairColor=colora;
						}
						if(menu==2){
							CAC.hatColor=colora;
						}
						if(menu==3){
							CAC.hoodColor=colora;
						}
						if(menu==4){
							CAC.bodyColor=colora;	
						}
					}
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
						
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							colora=3;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							colora=1;
							moved=true;
						}
					}
				}
				if(colora==3){
					
					
					if(Input.GetButtonDown("Jump")){
						if(menu==0){
							CAC.skinColor=colora;
						}
						if(menu==1){
							CAC.hairColor=colora;
						}
						if(menu==2){
							CAC.hatColor=colora;
						}
						if(menu==3){
							CAC.hoodColor=colora;
						}
						if(menu==4){
							CAC.bodyColor=colora;	
						}
					}
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
						
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							colora=4;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							colora=2;
							moved=true;
						}
					}
				}
			
				if(colora==4){
					
					
					if(Input.GetButtonDown("Jump")){
						if(menu==0){
							CAC.skinColor=colora;
						}
						if(menu==1){
							CAC.hairColor=colora;
						}
						if(menu==2){
							CAC.hatColor=colora;
						}
						if(menu==3){
							CAC.hoodColor=colora;
						}
						if(menu==4){
							CAC.bodyColor=colora;	
						}
					}
					
					if(Input.GetAxis("Horizontal")==0 && Input.GetAxis("Vertical")==0){
						moved=false;
					}
						
					if(Input.GetAxis("Horizontal")<0){
						if(!moved){
							colora=0;
							moved=true;
						}
					}
					
					if(Input.GetAxis("Horizontal")>0){
						if(!moved){
							colora=3;
							moved=true;
						}
					}
				}
			}
		}
	}
}
