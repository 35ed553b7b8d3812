/*
 * Soap that, while touching the object named Bubble, adds a bubble and plays its clip for each
 * stroke. A stroke counts when the soap has moved at least 50 units and half a second has passed
 * since the last one.
 */
using UnityEngine;

public class Soap : MonoBehaviour
{
    public AudioClip audioClip;

    Vector3 pos;

    float time;

    #region Unity Event Functions
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Bubble")
        {
            // Entry resets only the start position; the timer keeps the time of the last stroke.
            pos = transform.position;
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Bubble" && Time.time - time >= 0.5f)
        {
            if (Vector3.Distance(transform.position, pos) >= 50)
            {
                time = Time.time;
                pos = transform.position;
                other.gameObject.GetComponent<BubbleOnHand>().BubbleAdd(gameObject);
                audio.clip = audioClip;
                audio.Play();
            }

        }

    }
    #endregion

    public void MoveBack()
    {
        GetComponent<DragAble>().Ok();
    }
}
