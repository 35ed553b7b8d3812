/*
 * Coordinates the washing scene from the main camera: other objects call it to free the washer,
 * scroll the scene up, light the next page, bring the helper back and count hung clothes. The
 * scene moves 250 units up from the start position captured in Start.
 */
using UnityEngine;

public class FellowControllerOfWasher : MonoBehaviour {

	public GameObject Button;
	public GameObject Washer;//定义洗衣机的对象
	Washer washerScript; //相当于mono组件
	public GameObject Scene;//场景（上拉还用移动，但是用到的是场景对象）
	Vector3 SceneStarPos;//场景的起始位置
	public GameObject PageController;//页面管理者（晾晒盒子的效果）
	PagerController pageController;//页面管理者（晾晒盒子的效果）
	public GameObject Helper;
	int airingClothTimes=0;//累计晾晒衣服的次数
	//sound
	public AudioClip wow;
	void Start () {
		washerScript = Washer.GetComponent<Washer> ();//洗衣机的逻辑
		SceneStarPos = Scene.transform.position;//可以计算出位移的距离
		pageController =PageController.GetComponent<PagerController>();
	}

	public void TakeAnotherCloth(){
				washerScript.YouCanTakeAnCloth ();//调用洗衣机中的方法，告诉洗衣机她可以使用洗衣机
		}
	
	public void CameraMoveUp(){
		iTween.MoveTo (Scene, SceneStarPos - Vector3.up*250, 1);//场景和人物都要向上滑动
		iTween.MoveTo (Helper, new Vector3(Helper.transform.position.x,-127,Helper.transform.position.z),1);
	}
	//晾晒的盒子被点亮
	public void ActiveAnPage(){
		pageController.ActiveAnPage ();
	}
	//helper移动回来
	public void HelperMoveBack(){
		washerScript.HelperMoveBack ();	//helper 移动回来调用洗包box中的方法
	}
	//累计晾晒衣服的次数
	public void AiringAnCloth(){
		airingClothTimes ++;
		// From the fourth hung item on, each call schedules the return button after 0.25 s and
		// plays wow.
		if (airingClothTimes >= 4) {
			Invoke("ButtonReturnActive", 0.25f);
			audio.clip = wow;
			audio.Play ();
		}
	}

	//晾晒完成按钮变大
	void ButtonReturnActive(){
		Button.GetComponent<ButtonReturn> ().Scale ();
	}
}
