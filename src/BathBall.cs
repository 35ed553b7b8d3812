/*
 * Moves the bath ball through its scene. The first click on the unparented ball slides it to
 * (0,-50), plays sounds and, a second later, asks the bathroom controller for its helper. Each
 * AddBubble call advances the sprite frame; from the fourth call the cream is sent away, the ball
 * shrinks to half size and is marked ready for bubbling. Once smeared, holding the mouse over the
 * ball drags it, and release ends the drag and resets its scale.
 */
using UnityEngine;

public class BathBall : TouchBase {
	int frameID = 0;
	exSpriteAnimation spriteAnimation;
	public bool ready = false;
	bool hadTouch = false;
	Vector3 screenCenterPos;
	bool hadSmear = false;
	bool canMove =false;
	RaycastHit hitInfo;
	bool hadScale =false;
	// Use this for initialization
	void Start () {
		spriteAnimation = GetComponent<exSpriteAnimation>();
		screenCenterPos = new Vector3(0,-50, transform.position.z);
		Camera.main.GetComponent<FellowControllerOfBathRoom>().ImBathBall(gameObject);
	}
	public void AddBubble(GameObject g){
		frameID++;
		spriteAnimation.SetFrame("BathBall",frameID);
		if(frameID>=4){
			hadSmear = true;
			g.GetComponent<BathCream>().MoveBack();
			iTween.ScaleTo(gameObject, Vector3.one*0.5f, 0.5f);
			ready = true;
		}
	}
	// Update is called once per frame
	void Update () {
		if(transform.parent == null){
			if(Input.GetMouseButtonDown(0) && !hadTouch){
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				collider.Raycast(ray,out hitInfo,250);
				if(hitInfo.transform != null ){
					hadTouch = true;
					audio.Play();
					iTween.MoveTo(gameObject, screenCenterPos, 0.5f);
					Camera.main.GetComponent<FellowControllerOfBathRoom>().BabySay(
					Resources.Load("Sound/BabySound/O_Sprize") as AudioClip);
					Invoke("GiveMeTheBathCream",1.0f);
				}
			}
		}
		// Judge runs on every frame the button is held, so the drag starts only once the pointer
		// lies over the ball and lasts until release clears canMove.
		if(Input.GetMouseButton(0) && hadSmear){
			Judge();
			if(canMove){
				Follow( Camera.main.ScreenToWorldPoint(Input.mousePosition) );
			}
			
		}

		if(Input.GetMouseButtonUp(0)){
			if(hadTouch){
				TouchOutOfScreen();
			}
			canMove = false;
			if(hadSmear){
				iTween.ScaleTo(gameObject, Vector3.one*0.5f, 0.2f);
			}
		}
	}
	RaycastHit hit;
	void Judge(){
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		collider.Raycast(ray, out hit, 500);
		if(hit.transform != null){
			canMove = true;
			iTween.ScaleTo(gameObject, Vector3.one*0.52f, 0.2f);
		}
	}
	void Follow(Vector3 p){
		p.z = -10;
		transform.position = p;
	}
	void GiveMeTheBathCream(){
		Camera.main.GetComponent<FellowControllerOfBathRoom>().HelperAction();
	}
	public void OK(){
		iTween.ScaleTo(gameObject, Vector3.one*0.5f, 0.2f);
		MoveBack();
		// The component goes at once; MoveBack removes the ball after its one-second slide.
		Destroy(this);
	}
}
