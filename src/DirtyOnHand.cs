/*
 * Dirt on the hand. While soap touches it, each stroke adds a bubble through the assigned Bubble's
 * BubbleOnHand. A stroke counts when the soap has moved at least 50 units and half a second has
 * passed since the last one.
 */
using UnityEngine;

public class DirtyOnHand : MonoBehaviour {

    Vector3 pos;
	float time;

    public GameObject Bubble;
    BubbleOnHand bubbleOnHand;

    #region Unity Event Functions

    private void Start()
    {
        bubbleOnHand = Bubble.GetComponent<BubbleOnHand>();
    }

    private void OnTriggerEnter(Collider other)
    {
		if(other.tag == "Soap") {
			time = Time.time;
			pos = other.transform.position;
		}		
    }

    private void OnTriggerStay(Collider other)
    {
		if(other.tag == "Soap" && Time.time - time >= 0.5f) {
			if(Vector3.Distance(other.transform.position,pos) >= 50) {
				pos = other.transform.position;
				time = Time.time;
				bubbleOnHand.BubbleAdd(gameObject);
			}
		}
           
    }
    #endregion
}
