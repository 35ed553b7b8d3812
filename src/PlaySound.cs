/*
 * Plays the attached audio source when its private Sounds method runs.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

	void Sounds () {
		audio.Play ();
	}
}
