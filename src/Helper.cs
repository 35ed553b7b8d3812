using UnityEngine;

/// <summary>
/// The helper comes with what the baby needs next and goes back, all in its MoveOut animation.
/// </summary>
public class Helper : MonoBehaviour {

	public void MoveOut(){
		GetComponent<Animator>().SetTrigger("MoveOut");
	}
}
