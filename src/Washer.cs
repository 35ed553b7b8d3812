using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Takes four dirty garments, then powder, then a tap on the power button starts the wash; the
/// Timer's animation stops it and opens the door, and the garments come out in the order put in.
/// </summary>
public class Washer : MonoBehaviour {

	List<Transform> cloths = new List<Transform>();//洗衣机里的衣服
	int takenNum = 0;//已经拿出来的衣服
	bool canPour = false;//四件衣服放进去以后才能放洗衣粉
	PowderBox powderBox;
	Animator timerAnimator;
	GameObject powerButton;
	GameObject helper;
	Vector3 helperStartPos;
	RaycastHit hitInfo;

	void Start () {
		powderBox = transform.FindChild ("PowderBox").GetComponent<PowderBox> ();
		timerAnimator = transform.FindChild ("Timer").GetComponent<Animator> ();
		powerButton = transform.FindChild ("PowerButton").gameObject;
		helper = Camera.main.GetComponent<FellowControllerOfWasher> ().Helper;
		helperStartPos = helper.transform.position;
	}

	void Update () {
		// Powder pours each frame the pointer is held on the box, until the box closes.
		if (canPour && Input.GetMouseButton (0) && Touched (powderBox.collider)) {
			canPour = powderBox.powderAdd ();
		}
		// The hidden power button misses every ray until PowerButtonActive shows it.
		if (Input.GetMouseButtonDown (0) && Touched (powerButton.collider)) {
			Wash ();
		}
	}

	bool Touched(Collider c){
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		return c.Raycast (ray, out hitInfo, 250.0f);
	}

	public void AddCloth(Transform t){
		if (cloths.Count >= 4)
			return;
		cloths.Add (t);
		t.position = new Vector3 (transform.position.x, transform.position.y, t.position.z);
		t.gameObject.SetActive (false);
		canPour = cloths.Count == 4;
	}

	public void PowerButtonActive(){
		powerButton.SetActive (true);
	}

	void Wash(){
		powerButton.SetActive (false);
		GetComponent<Animator> ().SetTrigger ("Wash");
		audio.Play ();
		// The Timer's wash animation calls its PlaySound, Finish and OpenTheDoor.
		timerAnimator.SetTrigger ("Wash");
	}

	public void StopWash(){
		GetComponent<Animator> ().SetTrigger ("Stop");
		audio.Stop ();
	}

	public void Open(){
		GetComponent<Animator> ().SetTrigger ("Open");
		YouCanTakeAnCloth ();
	}

	//下一件衣服可以拿出来了
	public void YouCanTakeAnCloth(){
		if (takenNum < cloths.Count) {
			Transform t = cloths [takenNum++];
			t.gameObject.SetActive (true);
			t.GetComponent<ClothTouch> ().itCanUse ();
		}
	}

	public void HelperMoveBack(){
		iTween.MoveTo (helper, helperStartPos, 1);
	}
}
