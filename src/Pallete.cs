using UnityEngine;

public class Pallete : MonoBehaviour {
	
	SpriteRenderer renderer;
	public Transform guy;
	float alphaFade;
	public float distance = 10f;
	private float fadeSpeed = 3f;
	/// <summary>
	/// Shared across all instances. Start sets it to false on each instance, and a mouse click
	/// clears it.
	/// </summary>
	public static bool on;
	bool fade;

	// Use this for initialization
	void Start () 
	{
		on = false;
		renderer = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
			// Any mouse click clears on; a palette that was open when the frame began is not
			// opened again below by the same click or press.
			bool open = on;
			if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
			{ 	on = false; }

		// The rotation is reset every frame, so the palette sprite stays upright whatever its
		// parent does.
		transform.rotation = Quaternion.identity;
		
		if(on)
		{
			if(JavaGlobal.pc==true)
			{
				if(Input.GetButtonDown("Jump")){ on = false; }
			}
			
			if(JavaGlobal.pc==false)
		   	{
		     for(int i=0;i<7;i++)
		     {
		         NavController nctrl = PSMoveInput.NavControllers[i];
		         
		         if (nctrl.Connected)
		         {
		             NavData ndata = nctrl.Data;
		             
		             if(ndata.GetButtonsDown(NavButton.L3)){ on = false; }
		         }
		     }
		   	}
		}

		
		 // The fade value applied here is the one from the previous frame. It is recomputed
		 // further down, so a change in input shows one frame later.
		 if(fade==false)
        	{ FadeOUT(); } else { FadeIN();
		
			// The palette can open only while it is fading in, and not on a frame where it began
			// open. On PC a left or right click opens it. Otherwise it opens on L3 of any
			// connected nav controller.
			if(on==false && open==false)
			{
				if(JavaGlobal.pc==true)
				{
					if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
					{ 	on = true; }
				}
				
				if(JavaGlobal.pc==false)
			   {
			     for(int i=0;i<7;i++)
			     {
			         NavController nctrl = PSMoveInput.NavControllers[i];
			         
			         if (nctrl.Connected)
			         {
			             NavData ndata = nctrl.Data;
			             
			             if(ndata.GetButtonsDown(NavButton.L3)){ on = true; }
			         }
			     }
			   }
			}
		}
		
		// Paint mode always fades the palette out. Otherwise it fades out beyond distance from
		// guy. On PC, input is checked only while the palette is closed: pressing down fades it
		// in, and any sideways or upward input fades it out.
		if(JavaGlobal.paintMode==true)
        { fade = false; }
        else
        {
            float dist = Vector3.Distance(transform.position, guy.position);
            
            if( dist > distance ) { fade = false; }
            else if(JavaGlobal.pc==true)
            {
              	if(on==false)
              	{
              		if(Input.GetAxis("Vertical") < 0) { fade = true; }
					if(Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") > 0) { fade = false; }
              	}
            }
            else
           {
             // Every connected controller of the seven writes its stick values to JavaGlobal.x and
             // y. The last connected one decides fade.
             for(int i=0;i<7;i++)
             {
                 NavController nctrl = PSMoveInput.NavControllers[i];
                 
                 if (nctrl.Connected)
                 {
                     NavData ndata = nctrl.Data;
                     
                     JavaGlobal.x = ndata.ValueAnalog.x;
                     JavaGlobal.y = ndata.ValueAnalog.y;
                     
                      if(JavaGlobal.y< -20) { fade = true; }
					 if(JavaGlobal.x>50 || JavaGlobal.x <-50 || JavaGlobal.y>20 ) { fade = false; }
                   
                 }
             }
           }
        }
        
        renderer.color = new Color(1f,1f,1f, alphaFade);
	}
	
		 
    void FadeIN()
    {
       // At 3 per second, a fade from alpha 0 to 1 takes about a third of a second. The alpha can
       // pass 1 by one step before it is snapped back on the next call.
       renderer.enabled = true;
       
        if(alphaFade<1)
         {  alphaFade +=  fadeSpeed * Time.deltaTime;  } else {alphaFade = 1;} 
    }
    
     void FadeOUT()
    {
          // The renderer is turned off only once the alpha has reached 0, so the fade-out stays
          // visible to the end.
          if(alphaFade>0)
         {  alphaFade -=  fadeSpeed * Time.deltaTime;  } else {alphaFade = 0; renderer.enabled = false;} 
    }
}
