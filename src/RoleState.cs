/*
 * Drives the character's Animator bools and eyes. WashHand, BrushTeeth and WashFace each turn on
 * one pose, and idle turns the hand, teeth and eye poses back off. Start caches the Animator and
 * the EyesAnim on Eyes, so it must run first.
 */
using UnityEngine;

public class RoleState : MonoBehaviour
{
    exSpriteAnimation spriteAnimation;

    Transform FaceDirty;
    Transform HandDirty;

    public GameObject TeethDirty;
    public GameObject DirtyOnHand;
    public GameObject Eyes;

    bool shouldPlayAnimation;

    Animator animator;

    EyesAnim eyeAnim;

    #region Unity Event Functions
    private void Start()
    {
        spriteAnimation = GetComponent<exSpriteAnimation>();
        animator = GetComponent<Animator>();

        eyeAnim = Eyes.GetComponent<EyesAnim>();
    }
    #endregion

    public void idle()
    {
        eyeAnim.Normal();
        animator.SetBool("WashHand", false);
        animator.SetBool("TeethBrush", false);
    }

    public void WashHand()
    {
        animator.SetBool("WashHand", true);
        // This closes a loop: FellowController.WashHand sets the tap to short water and raises the
        // washing flag.
        Camera.main.GetComponent<FellowController>().WashHand();
    }

    public void BrushTeeth()
    {
        // The dirty teeth are made visible as brushing starts.
        TeethDirty.gameObject.SetActive(true);
        animator.SetBool("TeethBrush", true);
    }

    public void WashFace()
    {
        eyeAnim.CloseEyes();
    }


    float deltaTime = 2f;

    float animationTime;

    private void OnTriggerEnter(Collider other)
    {
        time = Time.time;
        pos = other.transform.position;
         
    }

    float time;
    Vector3 pos;

    private void PlayAgainAfterAWhile()
    {
        Invoke("Again", 2);
    }

}
