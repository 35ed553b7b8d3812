/*
 * Handles the bath cream. The first click on it slides it to (150,0,-8), tilts it 30 degrees and
 * plays the click clip. Later, a click on it while it overlaps a BathBall-tagged collider plays
 * its sprite animation and default clip and stores that ball; Finish then calls the ball's
 * AddBubble once and forgets it.
 */
using UnityEngine;

public class BathCream : TouchBase {
	public AudioClip click;
	RaycastHit hit;
	Transform BathBall = null;
	Vector3 pos;
	AudioClip defaultClip;
	// Use this for initialization
	void Start () {
		pos = new Vector3(150,0,-8);
		defaultClip = audio.clip;
	}
	bool hadMove = false;
	RaycastHit hitInfo;
	// Update is called once per frame
	void Update () {
		if(!hadMove){
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			collider.Raycast(ray,out hitInfo,250);
			if(hitInfo.transform != null){
			iTween.MoveTo(gameObject, pos, 0.5f);
			iTween.RotateTo(gameObject, new Vector3(0,0,30), 0.5f);
			hadMove = true;
			audio.clip = click;
				audio.Play();
			}
			}
		}
	}
	void OnTriggerStay(Collider other){
		if(other.tag == "BathBall"){
			if(Input.GetMouseButtonDown(0)){
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				Physics.Raycast(ray, out hit, 500 );
				// This raycast tests every collider in the scene, so the click counts only when
				// the cream is the nearest hit.
				if(hit.transform == transform){
					GetComponent<exSpriteAnimation>().PlayDefault();
					BathBall = other.transform;
					audio.clip = defaultClip;
					audio.Play();
				}
			}
		}
	}
	void Finish(){
		if(BathBall)
		{
			BathBall.GetComponent<BathBall>().AddBubble(gameObject);
			BathBall = null;
		}
	}
	public void MoveBack(){
		MoveOut.MoveOutOfWindow(gameObject);
	}
}
