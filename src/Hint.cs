/*
 * Plays the attached audio source when its private method runs.
 */
using UnityEngine;

public class Hint : MonoBehaviour {

	private void PlaySound(){
		audio.Play ();
	}
}
