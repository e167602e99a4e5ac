using UnityEngine;

/// <summary>
/// Shown only while the cop outfit is off; the opposite of Cop.
/// </summary>
public class Artist : MonoBehaviour {

    Renderer renderer;

    // Use this for initialization
    void Start()
    {
        renderer = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!CAC.cop)
        {
            renderer.enabled = true;
        }
        else
        {
            renderer.enabled = false;
        }
    }
}
