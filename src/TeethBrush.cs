/*
 * A toothbrush that runs the brushing sequence through FellowController. The first tap on it moves
 * it to the screen centre, starts the brushing pose and, half a second later, calls the helper. A
 * tap on the paste reaches TeethpateMoveToAnimPos, which attaches the paste at the Pos child and
 * smears it after 0.2 seconds. Once hadSmear is set, dragging moves the brush with the pointer,
 * and Teeth calls Ok when done.
 */
using UnityEngine;

public class TeethBrush : TouchBase
{
    public GameObject ToothPaste;
    bool hadTouch;

    Vector3 screenCenterPos;

    exSpriteAnimation spriteAnimation;

    bool hadSmear;

    public GameObject brushHear;

    Transform TeethpastAnimPos;

    public AudioClip smearPaste;

    AudioClip defaultClip;


    #region Unity Event Functions
    private void Start()
    {
        screenCenterPos = new Vector3(0, 0, -11);

        spriteAnimation = GetComponent<exSpriteAnimation>();

        ToothPaste.SetActive(false);

        brushHear.SetActive(false);

        TeethpastAnimPos = transform.FindChild("Pos");

        // This registration must come before any paste tap, because ImTeethPast forwards the paste
        // to the registered brush.
        Camera.main.GetComponent<FellowController>().ImTeethBrush(gameObject);

        defaultClip = audio.clip;
    }


    bool canMove = false;

    RaycastHit hitInfo;
    RaycastHit hit;

    int toothPasteID;

    private void Update()
    {
        // canUse comes from TouchBase and is true unless something clears it.
        if (!canUse)
            return;

        if (Input.GetMouseButtonDown(0))
        {
            if (!hadTouch)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                // Only this brush's own collider is tested, so objects in front of it do not block
                // the first tap.
                collider.Raycast(ray, out hitInfo, 250);
                if (hitInfo.transform != null)
                {
                    hadTouch = true;
                    iTween.MoveTo(gameObject, screenCenterPos, 0.5f);
                    spriteAnimation.SetFrame("toothBrush", 1);
                    Invoke("GiveMeTheToothPaste", 0.5f);
                    Camera.main.GetComponent<FellowController>().BrushTeeth();

                    audio.Play();
                }
            }

            //当牙膏被移除的时候
            if (hadSmear)
            {
                // After smearing, every press hides the paste again and shows frame 2 of the
                // brush.
                ToothPaste.SetActive(false);
                spriteAnimation.SetFrame("toothBrush", 2);
            }
        }

        if (Input.GetMouseButton(0) && hadSmear)
        {
            // Judge only ever sets canMove, so once a press grabs the brush, it follows the
            // pointer for the rest of that press.
            Judge();
            if (canMove && hadTouch)
            {
                Follow(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (hadTouch)
            {
                TouchOutOfScreen();
            }

            canMove = false;

        }
    }
    #endregion

    private void Judge()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
        // Unlike the first tap, this ray stops at the nearest collider of any object, so something
        // in front blocks the grab.
        Physics.Raycast(ray,out hit,500);
            
        if (hit.transform == transform)
        {
            canMove = true;
        }
    }

    private void Follow(Vector3 p)
    {
        p.z = -10;
        transform.position = p;
        brushHear.SetActive(true);
    }

    private void SmearToothBrush()
    {
        if (!ToothPaste.gameObject.activeSelf)
        {
            ToothPaste.SetActive(true);
        }
        GetComponent<Animator>().SetBool("TurnOn",true);

        audio.clip = smearPaste;
        audio.Play();
    }

    private void GiveMeTheToothPaste()
    {
        Camera.main.GetComponent<FellowController>().HelperAction();
    }

    public void Ok()
    {
        MoveBack();
        // The component goes at once; MoveBack removes the object after its one-second slide.
        Destroy(this);
    }

    GameObject Yagao;
    public void TeethpateMoveToAnimPos(GameObject g)
    {
        Yagao = g;

        g.transform.parent = TeethpastAnimPos.transform;
        iTween.MoveTo(g, TeethpastAnimPos.position, 0.2f);
        // The delay matches the 0.2 second move, so smearing starts as the paste arrives.
        Invoke("SmearToothBrush", 0.2f);
    }

    private void YouCanMoveback()
    {
        Yagao.GetComponent<TeethPaste>().MoveBack();
        hadSmear = true;
    }
}
