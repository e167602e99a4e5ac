/*
 * Each frame, enables exactly one of three cameras from shared flags. Paint mode enables the spray
 * camera; otherwise Pallete.on enables the duffle camera; otherwise the main camera is enabled.
 * Paint mode takes precedence over Pallete.on. Input during paint mode can clear
 * JavaGlobal.paintMode, and the cameras switch on the next frame.
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour
{
    public Camera camera;
    public Camera spray;
    public Camera duffle;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (JavaGlobal.paintMode)
        {
            camera.enabled = false;
            spray.enabled = true;
            duffle.enabled = false;

            // JavaGlobal.pc chooses how paint mode is left: the Jump button on PC, a mouse click
            // otherwise.
            if (JavaGlobal.pc)
            {
                if (!Input.GetMouseButtonDown(0) || !Input.GetMouseButtonDown(1))
                {
                    if (Input.GetButtonDown("Jump"))
                    {
                        JavaGlobal.paintMode = false;
                    }
                }
            }
            else
            {
                // With the controllers any mouse click leaves paint mode.
                if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
                {
                    JavaGlobal.paintMode = false;
                }
            }
        }

        else if (Pallete.on)
        {
            camera.enabled = false;
            spray.enabled = false;
            duffle.enabled = true;
        }

        else
        {
            camera.enabled = true;
            spray.enabled = false;
            duffle.enabled = false;
        }

    }
}
