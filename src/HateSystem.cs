/*
 * Runs a rival who covers the player's sprayed spots. Sprayed marks which of thirty spots the
 * player has painted, using JavaGlobal's spot, paintMode and spraying values. Update activates the
 * hater once Stars.gained passes goal, Police.hotBox is false and CopCar.CopCount is zero. While
 * the hater is more than 100 from the player, Buff puts a mark on a sprayed spot over 50 from the
 * player and moves the hater there. Points then drain each frame until ten seconds pass or the
 * player comes within 50, and the cycle can repeat.
 */
using UnityEngine;

public class HateSystem : MonoBehaviour 
	{
	/// <summary>
	/// buff is the prefab cloned for each mark. duffle is parented back under block on every frame
	/// the hater is active and nothing is placed.
	/// </summary>
	public GameObject buff;
	public GameObject player;
	public GameObject hater;
	public GameObject duffle;
	public Transform block;
	/// <summary>
	/// spotN pairs with SprayedSpotN and with JavaGlobal.spot == N.
	/// </summary>
	public Transform spot1;
	public Transform spot2;
	public Transform spot3;
	public Transform spot4;
	public Transform spot5;
	public Transform spot6;
	public Transform spot7;
	public Transform spot8;
	public Transform spot9;
	public Transform spot10;
	public Transform spot11;
	public Transform spot12;
	public Transform spot13;
	public Transform spot14;
	public Transform spot15;
	public Transform spot16;
	public Transform spot17;
	public Transform spot18;
	public Transform spot19;
	public Transform spot20;
	public Transform spot21;
	public Transform spot22;
	public Transform spot23;
	public Transform spot24;
	public Transform spot25;
	public Transform spot26;
	public Transform spot27;
	public Transform spot28;
	public Transform spot29;
	public Transform spot30;	
	
	/// <summary>
	/// Set true once the spot is painted and never cleared in this class, so a spot stays eligible
	/// for Buff from then on.
	/// </summary>
	public bool SprayedSpot1;
	public bool SprayedSpot2;
	public bool SprayedSpot3;
	public bool SprayedSpot4;
	public bool SprayedSpot5;
	public bool SprayedSpot6;
	public bool SprayedSpot7;
	public bool SprayedSpot8;
	public bool SprayedSpot9;
	public bool SprayedSpot10;
	public bool SprayedSpot11;
	public bool SprayedSpot12;
	public bool SprayedSpot13;
	public bool SprayedSpot14;
	public bool SprayedSpot15;
	public bool SprayedSpot16;
	public bool SprayedSpot17;
	public bool SprayedSpot18;
	public bool SprayedSpot19;
	public bool SprayedSpot20;
	public bool SprayedSpot21;
	public bool SprayedSpot22;
	public bool SprayedSpot23;
	public bool SprayedSpot24;
	public bool SprayedSpot25;
	public bool SprayedSpot26;
	public bool SprayedSpot27;
	public bool SprayedSpot28;
	public bool SprayedSpot29;
	public bool SprayedSpot30;
	
	/// <summary>
	/// Hater-to-player distance, refreshed at the start of each Update, including while the hater
	/// is inactive.
	/// </summary>
	private float dist;
	/// <summary>
	/// True while a placed buff is running, which keeps Buff from choosing another spot mid-buff.
	/// </summary>
	private bool buffing;
 	/// <summary>
 	/// True from the moment Buff moves the hater to a spot until the buff times out or the player
 	/// gets within 50.
 	/// </summary>
 	private bool placed;
	private float timer;
	/// <summary>
	/// Makes spots count at most once per paint-mode session. It is cleared when
	/// JavaGlobal.paintMode goes off.
	/// </summary>
	private bool tagged;
	private int spots;
	
	/// <summary>
	/// Subtracted from Points.points once per frame while placed. At 60 fps a full 10-second buff
	/// removes about 600.
	/// </summary>
	private float loss = 1;
	
	/// <summary>
	/// Stars.gained must be greater than this, so with 9 the hater appears at 10.
	/// </summary>
	private int goal = 9;
	
	// Use this for initialization
	void Start () 
		{
		// The hater stays hidden until the activation test near the end of Update passes.
		hater.active = false;
		}
	
	// Update is called once per frame
	void Update () 
		{
		// Buff may teleport the hater later this frame, but the dist < 50 check below still uses
		// this earlier value.
		dist = Vector3.Distance(hater.transform.position, player.transform.position);
		
		// Runs first so that a spot painted this frame can already be chosen by Buff.
		Sprayed ();
		if(hater.active)
			{
			// If no sprayed spot qualifies, Buff is retried every frame while these conditions
			// hold.
			if(!buffing && dist > 100)
				{
				Buff ();
				}
				
			
			// A player within 50 cancels the placement. Because this runs before the placed check,
			// the cancel costs no points this frame.
			if(dist < 50)
				{
				placed = false;
				}
				
				// A placement made by Buff earlier this frame becomes buffing here at once, so
				// Buff is not called again until the buff ends.
				if(placed)
					{
					buffing = true;
					timer = timer + 1 * Time.deltaTime;
					Points.points -= loss;
					// After 10 seconds the buff ends and its timer starts again; a new buff can
					// start next frame if the player is still over 100 away.
					if (timer > 10)
						{
						buffing = false;
						placed = false;
						timer = 0;
						}
					}else
					{
					// This also resets state after a buff the player cancelled.
					duffle.transform.parent = block;
					buffing = false;
					timer = 0;
					}
					
			}
		// Tested every frame even once active. Nothing in this class sets the hater inactive
		// again.
		if(Stars.gained > goal && dist > 50 && !Police.hotBox
		&& CopCar.CopCount == 0)
			{
			hater.active = true;
			}	
			
			// Leaving paint mode lets the next painting session add one to spots.
			if(!JavaGlobal.paintMode)
				{
				tagged = false;
				}
		}
		
		
		/// <summary>
		/// JavaGlobal.spot holds a single number, so at most one block below matches per frame, and
		/// only while paintMode and spraying are both true.
		/// </summary>
		void Sprayed ()
			{
			// Example: with spot 3 sprayed first in a session, SprayedSpot3 becomes true and spots
			// rises by 1. Spraying spot 5 in the same session marks SprayedSpot5 but leaves spots
			// unchanged.
			if(JavaGlobal.spot == 1 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot1 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 2 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot2 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 3 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot3 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 4 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot4 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 5 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot5 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 6 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot6 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 7 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot7 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 8 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot8 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 9 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot9 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 10 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot10 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 11 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot11 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 12 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot12 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 13 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot13 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 14 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot14 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 15 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot15 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 16 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot16 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 17 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot17 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 18 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot18 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 19 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot19 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 20 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot20 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 21 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot21 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 22 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot22 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 23 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot23 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 24 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot24 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 25 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot25 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 26 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot26 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 27 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot27 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 28 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot28 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				if(JavaGlobal.spot == 29 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot29 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
				
				// A JavaGlobal.spot of 0 or above 30 matches no block, so nothing is marked or
				// counted.
				if(JavaGlobal.spot == 30 && JavaGlobal.paintMode && JavaGlobal.spraying)
				{
				SprayedSpot30 = true;
					if(!tagged)
						{
						spots++;
						tagged = true;
						}
				}
			}
			
			/// <summary>
			/// Tests SprayedSpot1 through SprayedSpot8 in numeric order. The first sprayed spot
			/// more than 50 from the player gets the mark, and placed blocks the rest.
			/// </summary>
			void Buff ()
				{
				if(SprayedSpot1)
					{
					// Measured from the spot, not the hater. Example: spot1 at 40 fails and spot2
					// at 120 is taken.
					float distance = Vector3.Distance(spot1.position, player.transform.position);
					if(distance > 50 && !placed)
						{
						// Each buff adds a new mark as a child of the spot, and no reference to it
						// is kept.
						GameObject mark = Instantiate(buff, spot1.position, spot1.rotation) as GameObject;
						mark.transform.parent = spot1;
						// Keeps local x and z and sets local height to 0.1, lifting the mark just
						// above the spot in the spot's own space.
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						// Replaces the spawn rotation with a fixed angle relative to the spot.
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						// From the next frame, dist is measured from this spot.
						hater.transform.position = spot1.position;
						hater.transform.rotation = spot1.rotation;
						// Stops later blocks in this call from placing a second mark.
						placed = true;
						}
					}
					
					if(SprayedSpot2)
					{
					float distance = Vector3.Distance(spot2.position, player.transform.position);
					// Skipped once an earlier block has placed.
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot2.position, spot2.rotation) as GameObject;
						mark.transform.parent = spot2;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot2.position;
						hater.transform.rotation = spot2.rotation;
						placed = true;
						}
					}
					
					if(SprayedSpot3)
					{
					float distance = Vector3.Distance(spot3.position, player.transform.position);
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot3.position, spot3.rotation) as GameObject;
						mark.transform.parent = spot3;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot3.position;
						hater.transform.rotation = spot3.rotation;
						placed = true;
						}
					}
					
					if(SprayedSpot4)
					{
					float distance = Vector3.Distance(spot4.position, player.transform.position);
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot4.position, spot4.rotation) as GameObject;
						mark.transform.parent = spot4;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot4.position;
						hater.transform.rotation = spot4.rotation;
						placed = true;
						}
					}
					
					if(SprayedSpot5)
					{
					float distance = Vector3.Distance(spot5.position, player.transform.position);
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot5.position, spot5.rotation) as GameObject;
						mark.transform.parent = spot5;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot5.position;
						hater.transform.rotation = spot5.rotation;
						placed = true;
						}
					}
					
					if(SprayedSpot6)
					{
					float distance = Vector3.Distance(spot6.position, player.transform.position);
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot6.position, spot6.rotation) as GameObject;
						mark.transform.parent = spot6;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot6.position;
						hater.transform.rotation = spot6.rotation;
						placed = true;
						}
					}
					
					if(SprayedSpot7)
					{
					float distance = Vector3.Distance(spot7.position, player.transform.position);
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot7.position, spot7.rotation) as GameObject;
						mark.transform.parent = spot7;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot7.position;
						hater.transform.rotation = spot7.rotation;
						placed = true;
						}
					}
					
					if(SprayedSpot8)
					{
					float distance = Vector3.Distance(spot8.position, player.transform.position);
					// If this last test also fails, placed stays false and Update calls Buff again
					// next frame.
					if(distance > 50 && !placed)
						{
						GameObject mark = Instantiate(buff, spot8.position, spot8.rotation) as GameObject;
						mark.transform.parent = spot8;
						mark.transform.localPosition = new Vector3(mark.transform.localPosition.x, .1f, mark.transform.localPosition.z);
						mark.transform.localEulerAngles = new Vector3(90, 180, 0);
						HaterController.side = 0;
						hater.transform.position = spot8.position;
						hater.transform.rotation = spot8.rotation;
						placed = true;
						}
					}
				}
	}
