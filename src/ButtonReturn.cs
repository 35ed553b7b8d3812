using UnityEngine;

/// <summary>
/// The return button grows to invite a tap once a round is won.
/// </summary>
public class ButtonReturn : MonoBehaviour {

	public void Scale(){
		iTween.ScaleTo(gameObject, Vector3.one*1.2f, 0.5f);
	}
}
