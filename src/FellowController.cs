/*
 * Game controller on the main camera, which other scripts reach through Camera.main. Each left
 * click becomes a raycast: soap starts the hand-wash pose and the object named Tap toggles water.
 * Finished tasks report to MyFellowComplete, the brush and paste meet through ImTeethBrush and
 * ImTeethPast, and BabySay plays voice lines. Start caches the Helper, the RoleState and the
 * Role's children that those checks compare against.
 */
using UnityEngine;

public class FellowController : MonoBehaviour {

    string currentTouchName;

    public GameObject Button;
    public GameObject HelperObject;
    public GameObject Role;
    public GameObject Tap;

    RoleState roleScript;
    Helper helperScript;

    int state;

    GameObject bubble;
    GameObject teeth;
    GameObject DirtyOnFace;
    GameObject DirtyOnHand;

    RaycastHit hitInfo;

    bool firstTimeSoap = false;
    public bool isWashingHand = false;

    GameObject TeethBrushObject;



    #region Unity Event Functions
    private void Start()
    {
        helperScript = HelperObject.GetComponent<Helper>();
        roleScript = Role.GetComponent<RoleState>();

        // FindChild returns null when no child has that name, and .gameObject would then throw, so
        // these names must match the Role's children.
        bubble = Role.transform.FindChild("Bubble").gameObject;
        teeth = Role.transform.FindChild("DirtyOnTeeth").gameObject;
        DirtyOnHand = Role.transform.FindChild("DirtyOnHand").gameObject;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            TouchJudgeMent();
        }
    }
    #endregion


    private void TouchJudgeMent()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // A miss clears hitInfo, so only a tap on an object goes on.
        Physics.Raycast(ray, out hitInfo, 250);
        if (hitInfo.transform)
        {
            currentTouchName = hitInfo.transform.name;

            if (hitInfo.transform.tag == "Soap")
            {
                // RoleState.WashHand calls back into WashHand below, which sets short water and
                // isWashingHand.
                roleScript.WashHand();

                if (!firstTimeSoap)
                {
                    BabySay(Resources.Load("Sound/BabySound/O_Sprize") as AudioClip);
                    firstTimeSoap = true;
                }
            }

            switch (currentTouchName)
            {
                case "Tap":
                    hitInfo.transform.GetComponent<Tap>().Swithch();
                    break;
            }
        }
        
    }

    /// <summary>
    /// 控制动画表演结束处理行为
    /// </summary>
    public void MyFellowComplete(GameObject g)
    {
        // When the soap bubbles are finished, this resets the pose, restores long water, shuts the
        // tap if it runs and sends the helper out.
        if(g == bubble)
        {
            roleScript.idle();
            Tap.GetComponent<Tap>().LongWater();
            if (Tap.GetComponent<Tap>().isTurnOn)
            {
                // With the tap on, Swithch takes its TurnOff branch.
                Tap.GetComponent<Tap>().Swithch();
            }
            
            helperScript.MoveOut();
        }

        if(g == teeth)
        {
            helperScript.MoveOut();
        }

        if(g == DirtyOnHand)
        {
        }
    }

    /// <summary>
    /// 表现洗脸行为
    /// </summary>
    public void WashFace()
    {
        roleScript.WashFace();
    }

    public void HelperAction()
    {
        helperScript.MoveOut();
    }

    public void WashHand()
    {
        Tap.GetComponent<Tap>().ShortWater();
        // Tap.Swithch reads this flag to choose short or long water on a later turn-on.
        isWashingHand = true;
    }

    public void BrushTeeth()
    {
        roleScript.BrushTeeth();
    }

    public void Win()
    {
        roleScript.idle();
        Button.GetComponent<ButtonReturn>().Scale();
    }

    public void SmearSoap()
    {

    }

    public void Idle()
    {
        isWashingHand = false;
        roleScript.idle();
    }


    public void TapTurnOff()
    {
        Tap.GetComponent<Tap>().TurnOff();
    }

    public void TapActive()
    {
        Tap.GetComponent<Tap>().Active();
    }

    public void ImTeethBrush(GameObject g)
    {
        TeethBrushObject = g;
    }

    public void ImTeethPast(GameObject g)
    {
        // This requires ImTeethBrush to have run first, which TeethBrush does in Start; otherwise
        // TeethBrushObject is null.
        TeethBrushObject.GetComponent<TeethBrush>().TeethpateMoveToAnimPos(g);
    }

    public void BabySay(AudioClip clip)
    {
        // Sharing one source means a new line cuts off any line still playing.
        audio.clip = clip;
        audio.Play();
    }
}
