/*
 * Shared base for draggable items: it clamps the object's position into the orthographic camera's
 * view, and it can slide the object off to x 1024 and destroy it after one second.
 */
using UnityEngine;

public class TouchBase : MonoBehaviour {

	public bool canUse=true;
	float screenWidth = -1;
	float screenHeight = -1;
	
	float getWidth(){
		// -1 marks the size as not yet computed. Half-width is orthographic size times aspect, so
		// size 300 on a 1024x768 screen gives 400.
		if(screenWidth < 0){
			screenWidth = Camera.main.orthographicSize * Screen.width / Screen.height;
		}
		return screenWidth;
	}
	float getHeight(){
		if(screenHeight < 0){
			screenHeight = Camera.main.orthographicSize;
		}
		return screenHeight;
	}
	
	public void MoveBack(){
		iTween.MoveTo(gameObject,new Vector3(1024,transform.position.y,transform.position.z),1.0f);
		Destroy(gameObject, 1.0f);
	}
	
	public void TouchOutOfScreen(){
		// Each axis is clamped to plus or minus its half-size, so x 450 becomes 400.
		if(Mathf.Abs(transform.position.x) > getWidth()){
			if(transform.position.x < 0){
					transform.position = new Vector3(-getWidth(),transform.position.y,transform.position.z);
			}
			if(transform.position.x > 0){
					transform.position = new Vector3(getWidth(),transform.position.y,transform.position.z);
			}
		}
		if(Mathf.Abs(transform.position.y) > getHeight()){
			if(transform.position.y < 0){
					transform.position = new Vector3(transform.position.x,-getHeight(),transform.position.z);
			}
			if(transform.position.y > 0){
					transform.position = new Vector3(transform.position.x,getHeight(),transform.position.z);
			}
		}
	}
}
