/*
 * Drives the baby's Animator: TouchMe sets trigger H, L or R when given the assigned head, left
 * arm or right arm, and Flushing and Idle set their same-named triggers.
 */
using UnityEngine;

public class Baby : MonoBehaviour {
	public GameObject Head;
	public GameObject LeftArm;
	public GameObject RightArm;
	float time;
	float DeltaTime;
	// Use this for initialization
	Animator animator;
	void Start () {
		animator = GetComponent<Animator>();
		time = Time.time;
	}

	public void TouchMe(GameObject g){
		if(g == Head){
			animator.SetTrigger("H");
		}
		if(g == LeftArm){
			animator.SetTrigger("L");
		}
		if(g == RightArm){
			animator.SetTrigger("R");
		}
	}
	public void Flushing(){
		animator.SetTrigger("Flushing");
	}
	public void Idle(){
		animator.SetTrigger("Idle");
	}
}
