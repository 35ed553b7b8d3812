using UnityEngine;

/// <summary>
/// Tub holds four clean garments; all must be in before any can be taken out.
/// </summary>
public class Vessel : MonoBehaviour {

	GameObject[] cloths ; //存储容器，存储4件衣服
	int clothNum = 0; //衣服的数量
	bool canPickUp = false;//能否拿起衣服，默认为不能
	RaycastHit hitInfo;//声明一个射线的碰撞信息

	void Start(){
		// Four slots match the four garments and the check at three below.
		cloths = new GameObject[4]; //衣服的存储容器
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
						Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
						collider.Raycast(ray,out hitInfo,250.0f);
						if (hitInfo.transform != null && canPickUp == true) {
								PickUpAnCloth ();
						}
				}
	}
	//add cloths and move it up
	public void AddCloth(GameObject G){
		cloths [clothNum] = G;
		//人物的中心，向上挪了75
		G.transform.position = transform.position + new Vector3 (0, 75 ,-0.5f );
		cloths[clothNum].transform.parent = transform;//衣服的父亲是桶
		Camera.main.GetComponent<FellowControllerOfWasher>().TakeAnotherCloth();//(FellowContollerOfWasher里的一个方法)
		// Fourth garment (index 3) moves the scene up and enables pick-up.
		if(clothNum >= 3){//如果衣服满了以后
			Camera.main.GetComponent<FellowControllerOfWasher>().CameraMoveUp();
			canPickUp = true;
		}
		clothNum++;
		// Capped at 3 so pick-up starts from the last garment added.
		if(clothNum > 3)
			clothNum = 3;
	}


	//pick up an cloth,这个方法对与存储容器进行了逻辑的处理，而没有监听touch
	void PickUpAnCloth(){
		// Hands out from the top slot down: 3, 2, 1, 0.
		ClothTouch cloth = cloths [clothNum].GetComponent<ClothTouch> ();
		cloth.itCanUse ();//衣服是可用的
		cloth.Clean ();//设置衣服的干净的提取
		cloth.Messeger (gameObject);//在调用前给CS类里面赋一个值
		cloths[clothNum].transform.parent = null;//让衣服去除仿生关系
		clothNum --;
		// One garment at a time; HadAir enables the next once it is hung.
		canPickUp = false;//再拿起来就不行了
		// Below zero means all four have been taken out.
		if(clothNum < 0) //如果拿出了4衣服
			Camera.main.GetComponent<FellowControllerOfWasher>().HelperMoveBack();
		//roate the page
		Camera.main.GetComponent<FellowControllerOfWasher>().ActiveAnPage();
		//用vessel 中的池子对象取调用FellowControllerOfWasher.cs 中的方法。
		//页面效果变换，晾晒页面
	}

	public void HadAir(){
		canPickUp = clothNum >= 0;//现在一件拿完之后不会回来了
	}
}
