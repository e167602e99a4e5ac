/*
 * Plays the attached AudioSource once when the component starts.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	void Start () {
		GetComponent<AudioSource>().Play();
	}
	
	void Update () {
	
	}
}
