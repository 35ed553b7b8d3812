/*
 * Drags one clothing item through washing: press it to pick it up, drag it, then release it over a
 * target found by a ray from its position. A washer takes the item while it is dirty, the vessel
 * takes it once, and an accepting page takes it last. Each drop sets a sprite frame and plays
 * ClipPutOn, and before the page step it blocks dragging until itCanUse is called.
 */
using UnityEngine;

public class ClothTouch : TouchBase {

	bool canMove=false;
	string AnimName;
	bool clean=false;
	bool hadEnterTheVesseal=false;
	AudioClip defaultClip;//为了播放原来的音乐
	public AudioClip ClipPutOn;//为了放下衣服的时候放音效
	RaycastHit hitInfo;
	bool cleaned = false;
	GameObject vessel;
	bool CanUse = true;

	void Start () {
		AnimName = GetComponent<exSpriteAnimation> ().defaultAnimation.name;
		// Kept so that a new press can restore the pickup sound after a drop has swapped the clip
		// to ClipPutOn.
		defaultClip = audio.clip;
	}

	void Update () {
		if (CanUse) {//如果这个衣服能用，在用的时候会转换
						if (Input.GetMouseButtonDown (0)) {
								TouchDown ();
						}
						if (Input.GetMouseButton (0)) {
								TouchMove ();
						}
						// Only a drag that began on this item is finished here, so releases after
						// clicks elsewhere don't clamp or drop it.
						if (Input.GetMouseButtonUp (0) && canMove == true) {
								TouchOutOfScreen ();
												    
								TouchUp ();
								iTween.ScaleTo (gameObject, Vector3.one * 1.1f, 0.2f);
						}
				}
	}
	//衣服一旦放入正确的地方，就必须进行动画变换，所以都进行了动画变换
	void TouchUp(){
		canMove = false;
		// The ray starts at the dropped position and points along +z for up to 250 units, so it
		// finds what lies under the item.
		Physics.Raycast(transform.position, Vector3.forward, out hitInfo, 250);
		if(hitInfo.transform){
				if(!clean && hitInfo.transform.tag =="Washer"){
					hitInfo.transform.GetComponent<Washer>().AddCloth(transform);
					DirtyOnWasher();
					CanUse = false;
					audio.clip = ClipPutOn;//更换音效，下同
					audio.Play ();
				}
				if(hitInfo.transform.tag == "Vessal" && !hadEnterTheVesseal){
					hitInfo.transform.GetComponent<Vessel>().AddCloth(gameObject);
					CleanOnWasher();
					CanUse = false;
					hadEnterTheVesseal = true;
					audio.clip = ClipPutOn;//更换音效，下同
					audio.Play ();
				}
				if(hitInfo.transform.tag == "Page" && hitInfo.transform.GetComponent<Page>().AddCloth(transform))
				{
					audio.clip = ClipPutOn;//更换音效，下同
					audio.Play ();
					// vessel is set only by Messeger, which the vessel calls on pickup, so this
					// drop relies on that call having happened first.
					vessel.GetComponent<Vessel>().HadAir();
					Airing();
					Destroy(this);
				}
		}
	}
	
	void TouchDown(){
		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		collider.Raycast(ray,out hitInfo,250.0f);
		if(hitInfo.transform != null)
		{
			canMove=true;
			iTween.ScaleTo(gameObject,Vector3.one * 1.2f,0.2f);
			audio.clip = defaultClip ;
			audio.Play();
		}
	}
	
	void TouchMove(){
		if(canMove == true)
			Follow(Camera.main.ScreenToWorldPoint(Input.mousePosition));
	}
	
	void Follow(Vector3 p){
		p.z =-10f;
		transform.position = p;
		//人物跟随手指移动，人物的坐标跟随手指的坐标发生变化
		if (cleaned == true) {
						Clean ();//人物的clean
				}
	}
	public void CleanOnWasher (){
		GetComponent<exSpriteAnimation> ().SetFrame (AnimName, 2);
		clean = true;
		cleaned = true;
	}
	//衣服脏了使用这里面动画
	public void DirtyOnWasher(){
		GetComponent<exSpriteAnimation> ().SetFrame (AnimName, 1);
	}
	public void Clean(){
		GetComponent<exSpriteAnimation> ().SetFrame (AnimName, 3);
		canMove = true;
	}
	public void Airing(){
		GetComponent<exSpriteAnimation> ().SetFrame (AnimName, 4);
	}
	//有可使用的衣服了
	public void itCanUse(){
		CanUse = true;
	}
	public void Messeger(GameObject g){
		vessel = g;
	}
}
