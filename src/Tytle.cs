/*
 * Hides Button at start and shows it one second later.
 */
using UnityEngine;

public class Tytle : MonoBehaviour {

	public GameObject Button;

	private void Start(){ 
		Button.SetActive (false);
		Invoke("ButtonActive",1);
	}

	private void ButtonActive(){ 
		Button.SetActive (true);
	}

	private void PlaySound(){
		audio.Play ();
	}

}
