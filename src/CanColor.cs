/*
 * Moves the shared selection JavaGlobal.color around a palette grid, with each instance acting as
 * one cell that holds the color indices of its four neighbours. While Pallete.on, the selected
 * cell hides its renderer and passes the selection to a neighbour on stick input. On PC that input
 * comes from the Vertical and Horizontal axes; otherwise it comes from the analog sticks of up to
 * seven connected PSMove navigation controllers.
 */
using UnityEngine;

public class CanColor : MonoBehaviour {


	public int current;
	
	public int up;
	public int down;
	public int left;
	public int right;

	bool canMove;

	void Start () {
	
	}
	
	void Update () {
		if(JavaGlobal.pc){
			if(JavaGlobal.color==current && Pallete.on){
				GetComponent<Renderer>().enabled=false;
				// canMove lets one push move one cell, and it rearms only when both axes read
				// exactly zero again.
				if(canMove){
					if(Input.GetAxis("Vertical")>0){
						JavaGlobal.color=up;
						canMove=false;
					}
					
					if(Input.GetAxis("Vertical")<0){
						JavaGlobal.color=down;
						canMove=false;
					}	
					
					if(Input.GetAxis("Horizontal")>0){
						JavaGlobal.color=left;
						canMove=false;
					}
					
					if(Input.GetAxis("Horizontal")<0){
						JavaGlobal.color=right;
						canMove=false;
					}	
				}
				else{
					if(Input.GetAxis("Vertical")==0 && Input.GetAxis("Horizontal")==0){
						canMove=true;
					}
				}
			}
			else{
				GetComponent<Renderer>().enabled=true;
			}
		}
		else{
			for(int i = 0;i<7;i++){
			   NavController controller = PSMoveInput.NavControllers[i];
	
			   // Check that its connected before accessing Data
			   if(controller.Connected)
			   {
			      // Get the raw data
			      NavData data = controller.Data;
		
				if(JavaGlobal.color==current && Pallete.on){
					GetComponent<Renderer>().enabled=false;
					if(canMove){
						// A controller value beyond ±20 counts as a push.
						if(JavaGlobal.y<-20){
							JavaGlobal.color=down;
							canMove=false;
						}
						
						if(JavaGlobal.y>20){
							JavaGlobal.color=up;
							canMove=false;
						}	
						
						if(JavaGlobal.x<-20){
							JavaGlobal.color=right;
							canMove=false;
						}
						
						if(JavaGlobal.x>20){
							JavaGlobal.color=left;
							canMove=false;
						}	
					}
					else{
						// Back inside the ±20 dead zone on both axes, the cell rearms and sets
						// SprayCan.colorChange.
						if(JavaGlobal.x<20 && JavaGlobal.x>-20 && JavaGlobal.y<20 && JavaGlobal.y>-20){
							canMove=true;
							
							SprayCan.colorChange=true;
						}
					}
				}
				else{
					GetComponent<Renderer>().enabled=true;
				}
			       
    		   	// The stick is stored after the check, so the test above sees the value from the
    		   	// previous connected controller or the previous frame.
    		   	JavaGlobal.x=data.ValueAnalog.x;
    		   	JavaGlobal.y=data.ValueAnalog.y;	
			   }
			}
		}
		
	}
}
