/*
 * Enlarges the object to 1.2 and plays its sound when a press hits its collider. Any release
 * anywhere returns it to normal scale.
 */
using UnityEngine;

public class TouchScale : MonoBehaviour {

	RaycastHit hit;
	void Update () {
		if(Input.GetMouseButtonDown(0)&&JudgeRay())
		{
			iTween.ScaleTo(gameObject,Vector3.one * 1.2f,0.2f);
		}
		if(Input.GetMouseButtonUp(0))
		{
			iTween.ScaleTo(gameObject,Vector3.one,0.2f);
		}
	}

	bool JudgeRay ()
	{
		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		collider.Raycast(ray,out hit,500.0f);
		if(hit.transform != null){
			audio.Play ();
			return true;
		}
		return false;
	}
}
