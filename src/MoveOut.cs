/*
 * Slides an object to x 800 over one second, then destroys it.
 */
using UnityEngine;

public class  MoveOut : MonoBehaviour {

	public static void MoveOutOfWindow(GameObject g)
	{
		iTween.MoveTo(g,new Vector3(800,g.transform.position.y,g.transform.position.z),1);
		Destroy(g,1);
	}
}
