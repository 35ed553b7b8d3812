/*
 * Counts soap bubbles on a hand through its children, which are hidden at Start. BubbleAdd shows
 * one per call; once all are shown it sends a Soap back, calls TapActive and enables washing. Each
 * BubbleDisAppear call then destroys one child and calls WashHand; with none left it spawns a
 * Star, and half a second later reports completion and destroys itself.
 */
using UnityEngine;

public class BubbleOnHand : MonoBehaviour {
	bool isActive = false;
	RoleState role;
	// Use this for initialization
	void Start () {
		role = transform.parent.GetComponent<RoleState>();
		foreach (Transform t in transform){
			if(t != transform){
				t.gameObject.SetActive(false);
			}
		}
	}
	
	bool finish = false;
	float time;
	void Update(){
		if(finish)
		{
			if(Time.time - time>=0.5f)
			{
				Camera.main.GetComponent<FellowController>().MyFellowComplete(gameObject);
				Destroy(gameObject);
			}
		}
	}
	public void BubbleAdd(GameObject g){
		foreach (Transform t in transform){
			if(t != transform && !t.gameObject.activeSelf)
			{
				t.gameObject.SetActive(true);
				return ;
			}
		}
		if(g.tag =="Soap")
			g.GetComponent<Soap>().MoveBack();
		Camera.main.GetComponent<FellowController>().TapActive();
		isActive = true;
	}	
	public void BubbleDisAppear(){
		if(!isActive){
			return;
		}
		foreach (Transform t in transform){
			if(t != transform)
			{
				role.WashHand();
				Destroy(t.gameObject);
				return ;
			}
		}
		if(!finish){
			time = Time.time;
			Instantiate(Resources.Load("Prefabs/Star") as GameObject,transform.position,transform.rotation);
		}
		finish = true;
	}
}
