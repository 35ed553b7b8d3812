/*
 * Dirt on the face that a towel wipes away. Each towel contact starts the face-wash pose, and slow
 * strokes fade the sprite until it is gone and the round is won. Start finds the FellowController
 * on the main camera, and every reaction goes through it, so Start must run before any trigger.
 */
using UnityEngine;

public class DirtyOnFace : MonoBehaviour
{
    Vector3 pos;
    float time;

    exSprite sprite;
    FellowController fellowController;
    bool firstTime = false;


    #region Unity Event Functions
    private void Start()
    {
        sprite = GetComponent<exSprite>();
        fellowController = Camera.main.GetComponent<FellowController>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Towel")
        {
            time = Time.time;
            pos = other.transform.position;

            fellowController.WashFace();

            // Only the first towel contact plays this clip; later contacts just restart the stroke
            // timer and position.
            if (!firstTime)
            {
                firstTime = true;
                fellowController.BabySay(Resources.Load("Sound/BabySound/xi_lian_manzu") as AudioClip);
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {

        if (other.tag == "Towel" && Time.time - time >= 0.5f)
        {
            if (Vector3.Distance(other.transform.position, pos) >= 50)
            {
                Color color = sprite.color;
                color.a -= 0.1f;

                sprite.color = color;

                pos = other.transform.position;
                time = Time.time;

                audio.Play();
            }

            // This runs on every stay tick past the half second, not only after a fade.
            if (sprite.color.a <= 0)
            {
                fellowController.BabySay(Resources.Load("Sound/BabySound/xi_lian_yahoo") as AudioClip);
                // The towel is released through its DragAble before this object is destroyed.
                other.GetComponent<DragAble>().Ok();
                fellowController.Win();
                Destroy(gameObject);
            }
        }

    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Towel")
        {
            fellowController.Idle();
        }
    }
    #endregion
}
