/*
 * Copies the character choices set on this component into CAC's static fields once, at Start. The
 * part scripts such as Body, Hair and Hood read those fields every frame. Editing these fields
 * after Start does not reach CAC.
 */
using UnityEngine;

public class CreateACharacter : MonoBehaviour {

    public bool cop;

    public int skinColor;

    public bool longHair;
    public int hairColor;

    public bool hat;
    public int hatColor;

    public bool hoodUp;
    public int hoodColor;

    public int bodyColor;

    public bool bandana;
    public int bandanaColor;

    // Use this for initialization
    void Start()
    {
        CAC.cop = cop;

        CAC.longHair = longHair;

        CAC.hat = hat;

        CAC.hoodUp = hoodUp;

        CAC.bandana = bandana;

        CAC.skinColor = skinColor;
        CAC.hairColor = hairColor;
        CAC.hatColor = hatColor;
        CAC.hoodColor = hoodColor;
        CAC.bodyColor = bodyColor;
        CAC.bandanaColor = bandanaColor;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
