using UnityEngine;

/// <summary>
/// Fades one step each time the tool has moved far enough while still touching.
/// </summary>
public class Dirty : MonoBehaviour {

    Vector3 pos;
	float time;

    public GameObject tool;
    #region Unity Event Functions
    private void OnTriggerEnter(Collider other)
    {
		if(other.gameObject == tool) {
			time = Time.time;
			pos = other.transform.position;
		}		
    }

    private void OnTriggerStay(Collider other)
    {
		// Rubbing is rate-limited: at least 0.5 seconds and 50 world units of movement between
		// fades, so holding still never fades it.
		if(other.gameObject == tool && Time.time - time >= 0.5f) {
			if(Vector3.Distance(other.transform.position,pos) >= 50) {

				renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, renderer.material.color.a - 0.1f);
				pos = other.transform.position;
				time = Time.time;
			}
			
			// Alpha starts at 1 and drops by 0.1 per step, so about ten qualifying rubs destroy
			// the object.
			if(renderer.material.color.a <= 0) {
                Destroy(gameObject);
			}
		}
           
    }
    #endregion




}
