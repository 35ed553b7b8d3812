/*
 * Each call plays a sound and activates the next page in Pages, in array order from index 0.
 */
using UnityEngine;

public class PagerController : MonoBehaviour {

	public GameObject[] Pages;//声明一个对象（子面板数组）
	int pageNum = 0;

	public void ActiveAnPage(){
				audio.Play (); //页面上有一个音效播放
		Pages[pageNum].GetComponent<Page>().itActive(); //调用page这个脚本中的方法，让晾晒盒子闪一下
		pageNum ++; //自身的number++
	}
}
