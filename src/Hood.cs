/*
 * Controls one hood mesh per instance. The inspector flags name which variant this object is. Each
 * frame its visibility comes from CAC.hoodUp, CAC.hat and CAC.longHair, then its material from
 * CAC.hoodColor. With the hood up, each of the four up variants covers one combination of hat and
 * long hair. With the hood down, only hoodDown meshes are shown.
 */
using UnityEngine;

public class Hood : MonoBehaviour {

    Renderer renderer;

    public bool regularHood; public bool hoodHat;
    public bool longhairHood; public bool longhairHatHood;

    public bool hoodDown;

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
        // Example: hood up, hat set and longHair clear shows only the hoodHat mesh. The hoodDown
        // mesh is hidden whenever the hood is up.
        if (CAC.hoodUp)
        {
            if (hoodDown)
            {
                renderer.enabled = false;
            }

            // If one object carries several flags, a later block overrides the visibility an
            // earlier one set.
            if (regularHood)
            {
                if (!CAC.hat && !CAC.longHair)
                {
                    renderer.enabled = true;
                }
                else
                {
                    renderer.enabled = false;
                }
            }

            if (hoodHat)
            {
                if (CAC.hat && !CAC.longHair)
                {
                    renderer.enabled = true;
                }
                else
                {
                    renderer.enabled = false;
                }
            }

            if (longhairHood)
            {
                if (!CAC.hat && CAC.longHair)
                {
                    renderer.enabled = true;
                }
                else
                {
                    renderer.enabled = false;
                }
            }

            if (longhairHatHood)
            {
                if (CAC.hat && CAC.longHair)
                {
                    renderer.enabled = true;
                }
                else
                {
                    renderer.enabled = false;
                }
            }
        }

        else
        {
            if (hoodDown)
            {
                renderer.enabled = true;
            }
            else
            {
                renderer.enabled = false;
            }
        }

        // hoodColor 0 to 4 picks color1 to color5. Other values keep the current material, and the
        // material is updated even while the mesh is hidden.
        if (CAC.hoodColor == 0)
        {
            renderer.material = color1;
        }
        if (CAC.hoodColor == 1)
        {
            renderer.material = color2;
        }
        if (CAC.hoodColor == 2)
        {
            renderer.material = color3;
        }
        if (CAC.hoodColor == 3)
        {
            renderer.material = color4;
        }
        if (CAC.hoodColor == 4)
        {
            renderer.material = color5;
        }
    }
}
