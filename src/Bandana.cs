/*
 * Each frame, shows or hides this renderer from CAC.bandana and gives it one of five inspector
 * materials chosen by CAC.bandanaColor.
 */
using UnityEngine;

public class Bandana : MonoBehaviour {

    Renderer renderer;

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
        if (CAC.bandana)
        {
            renderer.enabled = true;
        }
        else
        {
            renderer.enabled = false;
        }

        // Values 0 to 4 pick color1 to color5. Any other value matches no branch, so the renderer
        // keeps the material it last had. Example: bandanaColor 2 sets color3. The material is
        // updated even while the bandana is hidden.
        if (CAC.bandanaColor == 0)
        {
            renderer.material = color1;
        }
        if (CAC.bandanaColor == 1)
        {
            renderer.material = color2;
        }
        if (CAC.bandanaColor == 2)
        {
            renderer.material = color3;
        }
        if (CAC.bandanaColor == 3)
        {
            renderer.material = color4;
        }
        if (CAC.bandanaColor == 4)
        {
            renderer.material = color5;
        }
    }
}
