/*
 * Blinks on a random timer: every 1 or 2 seconds, Update flips the EyesClose bool. Twinkle is a
 * separate bool, set by CloseEyes and cleared by Normal, which RoleState drives for face washing.
 */
using UnityEngine;

public class EyesAnim : MonoBehaviour
{
    Animator animator;
    float time;
    float interval;
    bool eyesClosed;

    #region Unity Event Functions
    private void Start()
    {
        animator = GetComponent<Animator>();

        // The integer overload excludes the upper bound, so this is 1 or 2 seconds.
        interval = Random.Range(1, 3);
    }

    private void Update()
    {
        // time starts at 0, so the first flip comes one interval after the scene starts.
        if (Time.time - time > interval)
        {
            time = Time.time;
            interval = Random.Range(1, 3);

            if (!eyesClosed)
            {
                animator.SetBool("EyesClose", true);
                eyesClosed = true;
            }
            else
            {
                animator.SetBool("EyesClose", false);
                eyesClosed = false;
            }
        }
    }
    #endregion

    public void CloseEyes()
    {
        animator.SetBool("Twinkle", true);
    }

    public void Normal()
    {
        animator.SetBool("Twinkle", false);
    }

}
