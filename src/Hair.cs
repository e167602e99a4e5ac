/*
 * Controls one hair mesh per instance. The inspector flags say which variant this object is. Each
 * frame its visibility is set from CAC.longHair and CAC.hoodUp, then its material from
 * CAC.hairColor. For any combination of those two flags, one of the three variants matches: short
 * hair when longHair is clear, long hair with the hood down, and hairHood with the hood up.
 */
using UnityEngine;

public class Hair : MonoBehaviour {

    Renderer renderer;

    public bool shortHair;
    public bool longHair;
    public bool hairHood;


    public Material color1;
    public Material color2;
    public Material color3;
    public Material color4;
    public Material color5;

    // Use this for initialization
    void Start()
    {
        renderer = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // If an object has more than one flag set, the last matching block decides visibility.
        // With no flag set, visibility is never changed.
        if (shortHair)
        {
            if (!CAC.longHair)
            {
                renderer.enabled = true;
            }
            else
            {
                renderer.enabled = false;
            }
        }

        if (longHair)
        {
            if (CAC.longHair && !CAC.hoodUp)
            {
                renderer.enabled = true;
            }
            else
            {
                renderer.enabled = false;
            }
        }

        if (hairHood)
        {
            if (CAC.longHair && CAC.hoodUp)
            {
                renderer.enabled = true;
            }
            else
            {
                renderer.enabled = false;
            }
        }

        // hairColor 0 to 4 picks color1 to color5. Values outside that range leave the material
        // unchanged.
        if(CAC.hairColor == 0)
        {
            renderer.material = color1;
        }
        if (CAC.hairColor == 1)
        {
            renderer.material = color2;
        }
        if (CAC.hairColor == 2)
        {
            renderer.material = color3;
        }
        if (CAC.hairColor == 3)
        {
            renderer.material = color4;
        }
        if (CAC.hairColor == 4)
        {
            renderer.material = color5;
        }
    }
}
