/*
 * Shows page1 on this UI image only when paint mode is on and the shared page index is 1.
 * Instances flagged next or prev only step that index when clicked.
 */
using UnityEngine;
using UI = UnityEngine.UI;


public class Blackbook : MonoBehaviour {

	UI.Image renderer;
	public Sprite page1;
	public static int page;
	public bool next;
	public bool prev;

	
	void Start () {
		page=0;
		renderer=GetComponent<UI.Image>();
	}
	
	void Update () {
		// Wraps the index into 0..1: 2 becomes 0 and -1 becomes 1.
		if(page >1){
			page =0;
		}
		
		if(page <0){
			page =1;
		}
		
		
		if(next || prev){
			
		}
		else{
			if(JavaGlobal.paintMode){
			
				if(page==0){
					renderer.enabled=false;
				}
				if(page==1){
					renderer.enabled=true;
					
					renderer.sprite=page1;
				}
			}
			else{
				renderer.enabled=false;
				page=0;
			}
			
		}
		
		
	}
	
	
	void OnMouseDown(){
		if(next){
			page++;
		}
		if(prev){
			page--;
		}
	}
}
