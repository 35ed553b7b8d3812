using UnityEngine;

/// <summary>
/// Bathroom hub on the main camera: keeps the ball, speaks for the baby, passes taps on the baby to
/// it, and counts the parts lathered, then rinsed.
/// </summary>
public class FellowControllerOfBathRoom : MonoBehaviour {

	public GameObject Button;
	public GameObject HelperObject;
	public GameObject Baby;
	public GameObject[] Parts;

	GameObject bathBall;
	int smearNum = 0;
	int flushNum = 0;
	bool flushing = false;
	float time;
	RaycastHit hitInfo;

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Baby.TouchMe answers only its head and arms.
			if (Physics.Raycast (ray, out hitInfo, 250)) {
				Baby.GetComponent<Baby> ().TouchMe (hitInfo.transform.gameObject);
			}
		}
		// While rinsing, each part left loses a bubble a second.
		if (flushing && Time.time - time >= 1) {
			time = Time.time;
			foreach (GameObject part in Parts) {
				if (part)
					part.GetComponent<BubbleClass> ().BubbleDcrease ();
			}
		}
	}

	public void ImBathBall(GameObject g){
		bathBall = g;
	}

	public void BabySay(AudioClip clip){
		audio.clip = clip;
		audio.Play ();
	}

	public void HelperAction(){
		HelperObject.GetComponent<Helper> ().MoveOut ();
	}

	/// <summary>
	/// With every part lathered the ball leaves and the rinsing starts.
	/// </summary>
	public void HadSmearAPart(){
		smearNum++;
		if (smearNum >= Parts.Length) {
			bathBall.GetComponent<BathBall> ().OK ();
			Baby.GetComponent<Baby> ().Flushing ();
			flushing = true;
			time = Time.time;
		}
	}

	public void HadFlushAPart(){
		flushNum++;
		if (flushNum >= Parts.Length) {
			flushing = false;
			Baby.GetComponent<Baby> ().Idle ();
			Button.GetComponent<ButtonReturn> ().Scale ();
		}
	}
}
