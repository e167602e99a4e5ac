/*
 * Sets this renderer's material every frame from CAC: the cop material whenever CAC.cop is set,
 * otherwise one of five colours chosen by CAC.bodyColor. It never changes whether the renderer is
 * visible.
 */
using UnityEngine;

public class Body : MonoBehaviour {

    Renderer renderer;

    public Material color1;
    public Material color2;
    public Material color3;
    public Material color4;
    public Material color5;

    public Material cop;

    // Use this for initialization
    void Start()
    {
        renderer = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (CAC.cop)
        {
            renderer.material = cop;
        }
        else
        {
            // bodyColor 0 to 4 maps to color1 to color5 in order. Other values leave the current
            // material in place, so the body keeps its previous colour.
            if (CAC.bodyColor == 0)
            {
                renderer.material = color1;
            }
            if (CAC.bodyColor == 1)
            {
                renderer.material = color2;
            }
            if (CAC.bodyColor == 2)
            {
                renderer.material = color3;
            }
            if (CAC.bodyColor == 3)
            {
                renderer.material = color4;
            }
            if (CAC.bodyColor == 4)
            {
                renderer.material = color5;
            }
        }
    }
}
