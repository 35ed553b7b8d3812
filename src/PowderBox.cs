/*
 * Raises the powder one unit per accepted call, for 20 calls. Every later call closes the box,
 * plays its sound, returns false and half a second later turns on the washer's power button.
 */
using UnityEngine;

public class PowderBox : MonoBehaviour {

	Transform powder;
	int height = 0;
	Transform open;
	Transform close;
	Washer washer;
	void Start () {

		powder = transform.FindChild ("Powder");
		open = transform.FindChild ("Open");
		close = transform.FindChild ("Close");
		washer =transform.parent.GetComponent<Washer> ();
	}
	
	public bool powderAdd(){
		if (height < 20) {
			powder.Translate(Vector3.up);
			height ++;
			return true;
		}
		open.gameObject.SetActive (false);
		powder.gameObject.SetActive (false);
		close.gameObject.SetActive (true);
		audio.Play ();
		Invoke("PowerButtonActive" , 0.5f);
		return false;
	}

	void PowerButtonActive(){
		washer.PowerButtonActive ();
	}
}
