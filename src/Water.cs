/*
 * Water stream whose Animator triggers Close, Short and Long pick the animation. Close stops its
 * AudioSource, and the other two start it.
 */
using UnityEngine;

public class Water : MonoBehaviour
{
    exSpriteAnimation exanimation;

    Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    public void Close()
    {
        animator.SetTrigger("Close");

        audio.Stop();
    }

    public void ShortWater()
    {
        animator.SetTrigger("Short");
        audio.Play();
    }

    public void LongWater()
    {
        animator.SetTrigger("Long");
        audio.Play();
    }

}
