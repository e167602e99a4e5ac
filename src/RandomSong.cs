/*
 * Picks background music when the scene starts and puts a new clip on the AudioSource whenever the
 * current one stops playing.
 */
using UnityEngine;

public class RandomSong : MonoBehaviour {
	public AudioClip rem;
	public AudioClip world;
	public AudioClip moment;
	public AudioClip still;
	public AudioClip story;
	public AudioClip eyes;
	public AudioClip cani;
	public AudioClip flavor;
	public AudioClip nine;
	public AudioClip where;
	public AudioClip shook;
	public AudioClip message;
	public AudioClip keep;

	private int song;

	// Use this for initialization
	void Start () {
		// Integer Range excludes 13, so any of the 13 clips can be picked at start; note that
		// index 1 is moment and index 2 is world, unlike the field order.
		song = Random.Range (0, 13);
		if (song == 0) {
			GetComponent<AudioSource>().clip = rem;
		}
		if (song == 1) {
			GetComponent<AudioSource>().clip = moment;
		}
		if (song == 2) {
			GetComponent<AudioSource>().clip = world;
		}
		if (song == 3) {
			GetComponent<AudioSource>().clip = still;
		}
		if (song == 4) {
			GetComponent<AudioSource>().clip = story;
		}
		if (song == 5) {
			GetComponent<AudioSource>().clip = eyes;
		}
		if (song == 6) {
			GetComponent<AudioSource>().clip = cani;
		}
		if (song == 7) {
			GetComponent<AudioSource>().clip = flavor;
		}
		if (song == 8) {
			GetComponent<AudioSource>().clip = nine;
		}
		if (song == 9) {
			GetComponent<AudioSource>().clip = where;
		}
		if (song == 10) {
			GetComponent<AudioSource>().clip = shook;
		}
		if (song == 11) {
			GetComponent<AudioSource>().clip = message;
		}
		if (song == 12) {
			GetComponent<AudioSource>().clip = keep;
		}
		GetComponent<AudioSource>().Play ();
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so a new clip starts on the first frame after the last one ends.
		// From then on only rem, moment and world are drawn, since Random.Range(0, 3) gives 0 to
		// 2.
		if (!GetComponent<AudioSource>().isPlaying) {
			song = Random.Range (0, 3);
			if (song == 0) {
				GetComponent<AudioSource>().clip = rem;
			}
			if (song == 1) {
				GetComponent<AudioSource>().clip = moment;
			}
			if (song == 2) {
				GetComponent<AudioSource>().clip = world;
			}
			GetComponent<AudioSource>().Play ();
		}
	}
}
