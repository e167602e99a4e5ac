using UnityEngine;

/// <summary>
/// Visible only with the cop outfit, the opposite of Artist.
/// </summary>
public class Cop : MonoBehaviour {

    Renderer renderer;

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
            renderer.enabled = true;
        }
        else
        {
            renderer.enabled = false;
        }
    }
}
