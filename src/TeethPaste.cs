/*
 * A paste tube that, when a press hits its own collider, shows frame 1 and asks FellowController
 * to move it onto the registered toothbrush.
 */
using UnityEngine;

public class TeethPaste : TouchBase
{

    bool hadTouch;
    exSpriteAnimation spriteAnimation;
    // Use this for initialization
    void Start()
    {
        spriteAnimation = GetComponent<exSpriteAnimation>();
        canUse = true;
    }

    RaycastHit hitInfo;
    // Update is called once per frame
    void Update()
    {
        if (!canUse)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            collider.Raycast(ray, out hitInfo, 250);

            // Nothing here stops a later hit from sending the tube to the brush again.
            if (hitInfo.transform != null)
            {
                hadTouch = true;
                spriteAnimation.SetFrame("ToothPasteVessel", 1);
                Camera.main.GetComponent<FellowController>().ImTeethPast(gameObject);
            }
            
        }
    }

    private void Sound()
    {
        audio.Play();
    }
}
