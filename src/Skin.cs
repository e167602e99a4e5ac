/*
 * Every frame, sets this renderer's material to one of five inspector materials chosen by
 * CAC.skinColor. Visibility is left alone.
 */
using UnityEngine;

public class Skin : MonoBehaviour {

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
        // Example: skinColor 3 selects color4. A value outside 0 to 4 matches no branch, and the
        // renderer keeps its last material.
        if (CAC.skinColor == 0)
        {
            renderer.material = color1;
        }
        if (CAC.skinColor == 1)
        {
            renderer.material = color2;
        }
        if (CAC.skinColor == 2)
        {
            renderer.material = color3;
        }
        if (CAC.skinColor == 3)
        {
            renderer.material = color4;
        }
        if (CAC.skinColor == 4)
        {
            renderer.material = color5;
        }
    }
}
