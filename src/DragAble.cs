/*
 * Makes an object draggable while canUse is true: a press on its collider scales it up and plays
 * its original clip, and dragging moves it at z -10. A release clamps it on screen and resets its
 * scale. Ok slides it away and destroys it.
 */
using UnityEngine;

public class DragAble : TouchBase {

	bool canMove;
	bool hadClicked; //点击上去了吗
	AudioClip audioClip; //之前的sound
	RaycastHit hit;

	void Start(){
		audioClip=audio.clip;
	}

	void Update () {
		if(!canUse)
			return;
		if(Input.GetMouseButtonDown(0))
		{
			Judge();
		}
		if(Input.GetMouseButton(0)&&canMove)
		{
			Follow(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		}
		if(Input.GetMouseButtonUp(0))
		{
			if(hadClicked == true)
			{
				TouchOutOfScreen();
				iTween.ScaleTo(gameObject,Vector3.one,0.2f);
			}
			canMove=false;
		}
	}

	void Judge(){
		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		collider.Raycast(ray,out hit,500.0f);
		if(hit.transform != null)
		{
			if(audio)
			{
				audio.clip=audioClip;
				audio.Play();
			}
			canMove=true;
			hadClicked=true;
			
			iTween.ScaleTo(gameObject,Vector3.one*1.2f,0.2f);
		}
		else
		{
			canMove=false;
			hadClicked=false;
		}
	}
	void Follow(Vector3 p)
	{
		p.z =-10f;
		transform.position = p;
	}
	public void Ok(){
		MoveBack ();
		Destroy (this);
	}

}
