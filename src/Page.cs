/*
 * A drying slot that accepts one item after itActive pulses it. AddCloth lowers the item by half
 * its collider height from the slot, closes the slot and reports to the camera's controller.
 */
using UnityEngine;

public class Page : MonoBehaviour {

	bool Active = false;

	public bool AddCloth(Transform t){
		if(Active == true){
				t.position = transform.position;
				t.position -= Vector3.up * (t.collider.bounds.size.y /2);
				iTween.ScaleTo (gameObject, Vector3.one, 1);//让小包变大
				//页面变小或者消失
				Active = false;
				Camera.main.GetComponent<FellowControllerOfWasher> ().AiringAnCloth();
				return true;
		}
		return false;
	}
	public void itActive(){
				//脉冲执行一次小-大-小
				Active = true;
				iTween.PunchScale (gameObject, new Vector3(1.2f , 1.2f , 1), 1);
	}
}
