/*
 * Fades a target sprite in or out near guy. It runs the reverse of Pallete: moving fades it in,
 * and pressing down fades it out.
 */
using UnityEngine;

public class Target : MonoBehaviour {
	
	SpriteRenderer renderer;
	public Transform guy;
	float alphaFade;
	/// <summary>
	/// Static and public, so any code can set it. Start resets it to false.
	/// </summary>
	public static bool fade;
	public float distance = 10f;
	private float fadeSpeed = 3f;


	// Use this for initialization
	void Start () 
	{
		fade = false;
		renderer = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// This uses the fade value from the previous frame, because fade is recomputed below.
		if(fade==false)
        { FadeOUT(); } else {FadeIN();}
        
       	if(JavaGlobal.paintMode==true)
        { fade = false; }
        else
        {
            // The distance uses local positions, so it holds only when both transforms share a
            // parent space.
            float dist = Vector3.Distance(transform.localPosition, guy.localPosition);
            
            if( dist > distance ) { fade = false; }
            else if(JavaGlobal.pc==true)
            {
               
              // The order matters: when both checks match, the later one wins. Pressing down while
              // moving sideways still leaves fade true.
              if(Input.GetAxis("Vertical") < 0) { fade = false; }
				if(Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") > 0) { fade = true; }
              
            }
           else
           {
             // Each connected controller overwrites JavaGlobal.x and y and may change fade. The
             // last connected controller of the seven has the final say.
             for(int i=0;i<7;i++)
             {
                 NavController nctrl = PSMoveInput.NavControllers[i];
                 
                 if (nctrl.Connected)
                 {
                     NavData ndata = nctrl.Data;
                     
                     JavaGlobal.x = ndata.ValueAnalog.x;
                     JavaGlobal.y = ndata.ValueAnalog.y;
                     
                      if(JavaGlobal.y< -20) { fade = false; }
					 if(JavaGlobal.x>50 || JavaGlobal.x <-50 || JavaGlobal.y>20 ) { fade = true; }
                   
                 }
             }
           }
        }
       
         renderer.color = new Color(1f,1f,1f, alphaFade);
	}
	
		  
    void FadeIN()
    {
      // The renderer turns on at the start of the fade-in, so the sprite is visible while its
      // alpha rises from 0.
      renderer.enabled = true;
       
        if(alphaFade<1)
         {  alphaFade +=  fadeSpeed * Time.deltaTime;  } else {alphaFade = 1;} 
    }
    
     void FadeOUT()
    {
          // At 3 per second the fade-out takes about a third of a second. The renderer is disabled
          // only once the alpha reaches 0.
          if(alphaFade>0)
         {  alphaFade -=  fadeSpeed * Time.deltaTime;  } else {alphaFade = 0; renderer.enabled = false;} 
    }
}
