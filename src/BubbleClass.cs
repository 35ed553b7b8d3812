/*
 * Shows bubbles on one body part by enabling its hidden children. While a ready bath ball stays in
 * the trigger, one more child appears whenever half a second has passed and the ball has moved at
 * least 50 units. With all children shown, Dirty is destroyed and the controller is told;
 * BubbleDcrease removes one child per call, then reports and destroys the part itself.
 */
using UnityEngine;

public class BubbleClass : MonoBehaviour {
	public GameObject Dirty;

	Vector3 pos;
	float time;
	BathBall bathball;
	bool ready = false;
	// Use this for initialization
	void Start () {
		foreach (Transform t in transform){
			if(t != transform){
				t.gameObject.SetActive(false);
			}
		}
	}

	void BubbleAdd(){
		foreach (Transform t in transform){
			if(t != transform && !t.gameObject.activeSelf)
			{
				t.gameObject.SetActive(true);
				return ;
			}
		}
		if(Dirty)
		{
			Destroy(Dirty);
			Camera.main.GetComponent<FellowControllerOfBathRoom>().HadSmearAPart();
		}
	}	
	public void BubbleDcrease(){
		foreach (Transform t in transform){
			if(t != transform)
			{
				Destroy(t.gameObject);
				return ;
			}
		}
		Camera.main.GetComponent<FellowControllerOfBathRoom>().HadFlushAPart();
		Destroy(gameObject);
	}
	void OnTriggerEnter(Collider other){
		if(other.tag == "BathBall"){
			bathball = other.GetComponent<BathBall>();
			if(bathball)
			{
				ready = bathball.ready;
			}
		}
	}
	void OnTriggerStay(Collider other){
		if(other.tag == "BathBall" && ready){
				if(Time.time - time >=0.5f){
					if(Vector3.Distance(other.transform.position, pos)>=50){
						BubbleAdd();
						pos = other.transform.position;
						time = Time.time;
					}
				}
				}
		}
}
