/*
 * Shows this renderer only while CAC.hat is set and, every frame, gives it one of five materials
 * chosen by CAC.hatColor.
 */
using UnityEngine;

public class Hat : MonoBehaviour {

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
        if (CAC.hat)
        {
            renderer.enabled = true;
        }
        else
        {
            renderer.enabled = false;
        }

        // Values 0 to 4 choose color1 to color5 in order. For any other value the renderer keeps
        // its previous material. The material is still updated while the hat is hidden.
        if (CAC.hatColor == 0)
        {
            renderer.material = color1;
        }
        if (CAC.hatColor == 1)
        {
            renderer.material = color2;
        }
        if (CAC.hatColor == 2)
        {
            renderer.material = color3;
        }
        if (CAC.hatColor == 3)
        {
            renderer.material = color4;
        }
        if (CAC.hatColor == 4)
        {
            renderer.material = color5;
        }
    }
}
