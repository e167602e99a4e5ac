/*
 * Drives a Rigidbody tagger through three modes. With the player far away it sprays at a fixed
 * facing. With the player at middle range after a close approach, it turns in place to watch. With
 * the player close, it runs laps past four corner objects. Update tracks grounding and the jump
 * animation, and FixedUpdate does the movement. A qualifying player collision starts a
 * three-second knockdown. After the knockdown, the static station flag keeps it running until it
 * reaches the train. The fields running, side and station are static, so every instance shares
 * them.
 */
using UnityEngine;
using System.Collections;

public class HaterController : MonoBehaviour
{
    public GameObject player;
    GameObject dona;
    public GameObject car;
    /// <summary>
    /// Static, shared by all instances. It is true whenever the player is within 20 or station is
    /// set, and false while the tagger watches the player.
    /// </summary>
    public static bool running;
    float startMax;
    bool jumpUp;

    Quaternion targetRotation;

    Transform to;
    Rigidbody rigidbody;

    float timer;
    bool goBack;

    GameObject Corner1;
    GameObject Corner2;
    GameObject Corner3;
    GameObject Corner4;

    GameObject Train;

    float min;
    /// <summary>
    /// Static lap stage from 0 to 3. It says which corner the tagger heads for next: 0 goes to
    /// Corner2, 1 to Corner3, 2 to Corner4, and 3 to Corner1 or the train. The same value picks the
    /// spray facing.
    /// </summary>
    public static int side;

    //Start Spot
    int carside;

    //If Hit By Player
    bool hurt;

    /// <summary>
    /// Set once the knockdown ends; from then on the tagger keeps running its laps until it comes
    /// within 20 of the train on side 3, and leaves by it.
    /// </summary>
    public static bool station;

    //Give Chase
    bool chase;

    //Distance from player
    float playerDistance = 20f;

    //Hop speed
    float hopSpeed = 20f;

    //Run speed
    float runSpeed = 75f;

    //Movement Max
    float maxSpeed = 15f;
    float airSpeed = 15f;

    //spintostuffspeed
    float speed = 5f;

    /// <summary>
    /// Set by the downward raycast at the end of Update. The jump animation and speed cap earlier
    /// in Update therefore use the previous frame's value.
    /// </summary>
    bool isGrounded = true;

    // Use this for initialization
    void Start()
    {
        // Overwritten below by Corner.side, so only that value survives Start.
        side = 0;
        startMax = maxSpeed;

        station = false;

        running = false;

        // The lap starts at the stage held in Corner.side.
        side = Corner.side;
        carside = Corner.side;


        dona = GameObject.Find("LandLady01");

        player = GameObject.Find("Block01/Player");
        car = GameObject.Find("Block01/Cops/CopCar02(Clone)");

        Corner1 = GameObject.Find("Corner1");
        Corner2 = GameObject.Find("Corner2");
        Corner3 = GameObject.Find("Corner3");
        Corner4 = GameObject.Find("Corner4");

        Train = GameObject.Find("Train");

        rigidbody = GetComponent<Rigidbody>();

        // Idle and run share layer 0, so CrossFade blends between them. Jump and spray sit on
        // layer 1 and hit on layer 2. Higher layers take precedence when clips play together.
        GetComponent<Animation>()["idle"].layer = 0;
        GetComponent<Animation>()["run"].layer = 0;
        GetComponent<Animation>()["jump"].layer = 1;
        GetComponent<Animation>()["hit"].layer = 2;
        GetComponent<Animation>()["spray"].layer = 1;

        // Speed 0 holds jump and hit at their pose instead of advancing them.
        GetComponent<Animation>()["jump"].speed = 0;
        GetComponent<Animation>()["hit"].speed = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Physics.IgnoreCollision(dona.GetComponent<Collider>(), GetComponent<Collider>());

        if (isGrounded)
        {
            maxSpeed = startMax;
        }
        else
        {
            maxSpeed = airSpeed;
        }



        if (!isGrounded)
        {
            //jump animated
            GetComponent<Animation>().Play("jump");
        }
        else
        {
            GetComponent<Animation>().Stop("jump");
        }

        RaycastHit onblock;

        if (Physics.Raycast(transform.position, -transform.up, out onblock, 1))
        {
            isGrounded = true;
        }

        else
        {
            isGrounded = false;
        }
    }

    void FixedUpdate()
    {
        // Find the distance between them
        float distance = Vector3.Distance(transform.position, player.transform.position);

        float distance1 = Vector3.Distance(transform.position, Corner1.transform.position);
        float distance2 = Vector3.Distance(transform.position, Corner2.transform.position);
        float distance3 = Vector3.Distance(transform.position, Corner3.transform.position);
        float distance4 = Vector3.Distance(transform.position, Corner4.transform.position);

        float trainDist = Vector3.Distance(transform.position, Train.transform.position);


        if (!hurt)
        {
            // Chase memory: once the player has come within 20, the tagger keeps watching until
            // the player is more than 100 away. Example: at 60 after a close approach it watches;
            // at 60 with no earlier approach it sprays.
            if (distance > 100)
            {
                chase = false;
            }

            // Near the player, or fleeing for the train after the knockdown.
            if (distance < playerDistance || station)
            {
                running = true;
                chase = true;

                //stopSpray
                GetComponent<Animation>().Stop("spray");
            }

            else if (chase)
            {
                GetComponent<Animation>()["idle"].speed = .3f;
                GetComponent<Animation>().CrossFade("idle");
                running = false;

                // Turns toward the player in place. Because running is cleared, no forward force
                // or lap logic runs.
                targetRotation = Quaternion.LookRotation(player.transform.position - transform.position);
                //To stop Tilt
                targetRotation.x = 0;
                targetRotation.z = 0;

                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);
            }

            else
            {
                //start spray
                GetComponent<Animation>()["spray"].speed = 1f;
                //Animations
                GetComponent<Animation>().Play("spray");


                //Do spinny
                if (side == 0)
                {
                    targetRotation.eulerAngles = new Vector3(0, 180, 0);
                }

                if (side == 1)
                {
                    targetRotation.eulerAngles = new Vector3(0, 90, 0);
                }

                if (side == 2)
                {
                    targetRotation.eulerAngles = new Vector3(0, 0, 0);
                }

                if (side == 3)
                {
                    targetRotation.eulerAngles = new Vector3(0, -90, 0);
                }


                // Slerp covers part of the remaining angle each step. With speed 5 and a 0.02
                // physics step, t is 0.1, so a tenth of the gap closes per step.
                transform.localRotation = Quaternion.Slerp(transform.localRotation, targetRotation, speed * Time.deltaTime);

            }



            if (running)
            {
                GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * runSpeed);
                GetComponent<Animation>().CrossFade("run");


                RaycastHit bounce;

                // A 6-unit ray looks ahead. If it hits a Player- or Cop-tagged object, velocity is
                // set to (10, 15, 0) in world space, hopping the tagger. The 10 on x is under the
                // 15 cap.
                if (Physics.Raycast(transform.position, transform.forward, out bounce, 6f))
                {
                    Debug.DrawLine(transform.position, bounce.point, Color.red);

                    if (bounce.transform.tag == "Player" || bounce.transform.tag == "Cop")
                    {
                        GetComponent<Rigidbody>().velocity = new Vector3(10, 15, 0);
                    }
                }

                //Point to the Next Corner
                if (side == 0)
                {
                    // Each stage pins one local coordinate, so the tagger runs along a straight
                    // edge while steering toward the next corner. Within 15 of that corner, side
                    // advances.
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 54);
                    targetRotation = Quaternion.LookRotation(Corner2.transform.position - transform.position);
                    if (distance2 < 15)
                    {
                        side = 1;
                    }
                }

                // These are separate ifs, so a stage advanced above is handled again in the same
                // step. The new axis is pinned at once.
                if (side == 1)
                {
                    transform.localPosition = new Vector3(-34, transform.localPosition.y, transform.localPosition.z);
                    targetRotation = Quaternion.LookRotation(Corner3.transform.position - transform.position);
                    if (distance3 < 15)
                    {
                        side = 2;
                    }

                }

                if (side == 2)
                {
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -14);
                    targetRotation = Quaternion.LookRotation(Corner4.transform.position - transform.position);
                    if (distance4 < 15)
                    {
                        side = 3;
                    }

                }

                if (side == 3)
                {
                    // Only after the knockdown, and within 20 of the train, does side 3 steer to
                    // the train instead of Corner1. Within 3 of the train it sets Station.train
                    // and destroys this object.
                    if (station && trainDist < 20)
                    {
                        targetRotation = Quaternion.LookRotation(Train.transform.position - transform.position);

                        //delete
                        if (trainDist < 3)
                        {
                            Station.train = true;
                            Destroy(this.gameObject);
                        }
                    }

                    else
                    {
                        transform.localPosition = new Vector3(75, transform.localPosition.y, transform.localPosition.z);
                        targetRotation = Quaternion.LookRotation(Corner1.transform.position - transform.position);
                        if (distance1 < 15)
                        {
                            side = 0;
                        }

                    }

                }


                //To stop Tilt
                targetRotation.x = 0;
                targetRotation.z = 0;

                // Zeroing the quaternion's x and z parts drops pitch and roll, so only the yaw
                // toward the target is eased in.
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);



                // When every velocity component is nonzero but below 0.2 in magnitude, a relative
                // upward force of 2000 pops the tagger loose. Example: (0.1, -0.05, 0.15) gets the
                // push; (0.1, 0, 0.15) does not.
                if (Mathf.Abs(rigidbody.velocity.x) != 0)
                {
                    if (Mathf.Abs(rigidbody.velocity.y) != 0)
                    {
                        if (Mathf.Abs(rigidbody.velocity.z) != 0)
                        {
                            if (Mathf.Abs(rigidbody.velocity.x) < 0.2)
                            {
                                if (Mathf.Abs(rigidbody.velocity.y) < 0.2)
                                {
                                    if (Mathf.Abs(rigidbody.velocity.z) < 0.2)
                                    {
                                        GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * 2000);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Player Speed
            /////////////////////////////////////////////////////////////////////////////////////////////
            if (GetComponent<Rigidbody>().velocity.x > maxSpeed)
            {
                // x and z are capped separately and y is untouched, so vertical speed is kept.
                // Example: with a cap of 15, (20, 5, -18) becomes (15, 5, -15).
                GetComponent<Rigidbody>().velocity = new Vector3(maxSpeed, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
            }

            if (GetComponent<Rigidbody>().velocity.x < -maxSpeed)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(-maxSpeed, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
            }

            if (GetComponent<Rigidbody>().velocity.z > maxSpeed)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, maxSpeed);
            }

            if (GetComponent<Rigidbody>().velocity.z < -maxSpeed)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, GetComponent<Rigidbody>().velocity.y, -maxSpeed);
            }
            //////////////////////////////////////////////////////////////////////////////////////////////////////
            //base
            GetComponent<BoxCollider>().size = new Vector3(2.83f, 3.35f, 2.83f);
            // Outside a knockdown, the collider is kept at full depth 2.83 and the hit animation
            // is stopped, undoing the hurt branch.
            GetComponent<Animation>().Stop("hit");
        }

        else
        {
            // While hurt, the hit pose plays, the collider depth shrinks to 1.5, the body is
            // tipped 90 degrees on x, and velocity is zeroed every step.
            GetComponent<Animation>().Play("hit");
            GetComponent<BoxCollider>().size = new Vector3(2.83f, 3.35f, 1.5f);
            transform.localEulerAngles = new Vector3(90f, transform.localEulerAngles.y, transform.localEulerAngles.z);
            GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
    }


    /// <summary>
    /// Started by name from OnCollisionEnter. It holds the knockdown for 3 seconds, then sets the
    /// static station flag, clears hurt and marks the tagger grounded.
    /// </summary>
    IEnumerator Delete()
    {
        hurt = true;
        yield return new WaitForSeconds(3);
        station = true;
        hurt = false;
        isGrounded = true;
    }

    /// <summary>
    /// A player collision counts only when an upward ray of 4 units hits something above the
    /// tagger. Each such collision starts another Delete coroutine.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        RaycastHit bounce;

        if (other.gameObject.tag == "Player")
        {
            if (Physics.Raycast(transform.position, transform.up, out bounce, 4f))
            {
                StartCoroutine("Delete");
            }
        }
    }
}
