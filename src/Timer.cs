using UnityEngine;

/// <summary>
/// Its private methods are reached by name, such as from animation events of the wash cycle.
/// </summary>
public class Timer : MonoBehaviour {
	Washer washer;//定义一个洗衣机变量

	void Start () {
		washer = transform.parent.GetComponent<Washer> ();
	}//从Timer的父类中得到Washer脚本组件
	
	private void Finish(){
		washer.StopWash ();
	}//beyond a specific time call this method
	
	private void OpenTheDoor(){
		washer.Open ();
	}
	void PlaySound(){
	   audio.Play ();
	}
}
