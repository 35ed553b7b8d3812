/*
 * Dirt on the teeth that fades as the toothbrush scrubs. A stroke counts after at least 20 units
 * of brush movement and half a second since the last one, and each stroke removes 0.2 alpha. At
 * 0.2 alpha or below, Complete returns the brush, spawns a star and reports the teeth done to
 * FellowController.
 */
using UnityEngine;

public class Teeth : MonoBehaviour
{

    float time;
    Vector3 pos;
    GameObject teethBrush;

    SpriteRenderer sprite;


    int brushTimes = 0;

    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "TeethBrush")
        {
            time = Time.time;
            pos = other.transform.position;

            if (!audio.isPlaying)
            {
                audio.Play();
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "TeethBrush" && Time.time - time >= 0.5f)
        {
            if (Vector3.Distance(other.transform.position, pos) >= 20)
            {
                if (!audio.isPlaying)
                {
                    audio.Play();
                }

                // The brush is kept here so Complete can find the TeethBrush on its root object.
                teethBrush = other.gameObject;
                pos = other.transform.position;
                time = Time.time;

                Color color = sprite.color;
                color.a -= 0.2f;
                sprite.color = color;

                // For example, from alpha 0.5, two strokes give 0.3 and then 0.1, which completes.
                if (color.a <= 0.2f)
                {
                    Complete();
                }

                brushTimes++;
            }
        }
    }

    private void Complete()
    {
        teethBrush.transform.root.gameObject.GetComponent<TeethBrush>().Ok();
        Instantiate(Resources.Load("Prefabs/Star") as GameObject, transform.position, transform.rotation);

        Camera.main.GetComponent<FellowController>().MyFellowComplete(gameObject);
        Camera.main.GetComponent<FellowController>().Idle();
        Destroy(gameObject);
    }
    
}
