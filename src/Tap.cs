/*
 * A tap whose on/off state is toggled by Swithch, which FellowController calls on a click. Turning
 * it on gives short water during a hand wash and long water otherwise. While it runs, basin water
 * grows each frame and bubbles are rinsed; while it is off, the basin water shrinks.
 */
using UnityEngine;

public class Tap : MonoBehaviour {

    public GameObject Bubble;
    BubbleOnHand bubble;

    public bool isTurnOn;
    bool HadActive;

    public GameObject Water;
    public GameObject WaterOnLavabo;

    FellowController fellowController;

    Vector3 Scale = Vector3.one * 0.005f;

    Animator animator;

    public AudioClip turningAudioClip;

    AudioClip defaulClip;

    float time;

	// Use this for initialization
	void Start () {
        defaulClip = audio.clip;

        if (Bubble)
        {
            bubble = Bubble.GetComponent<BubbleOnHand>();
        }

        fellowController = Camera.main.GetComponent<FellowController>();

        animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        if (isTurnOn)
        {
            // BubbleDisAppear is called at most once per second; Swithch resets time, so the first
            // call comes a second after turning on.
            if(Time.time - time >= 1)
            {
                if (Bubble)
                {
                    bubble.BubbleDisAppear();
                }

                time = Time.time;
            }
            
            // At 0.005 per frame, growing from 0 to 1 takes about 200 frames, near 3.3 seconds at
            // 60 fps.
            if (WaterOnLavabo.transform.localScale.x < 1)
                WaterOnLavabo.transform.localScale += Scale;
        } else
        {
            if (WaterOnLavabo.transform.localScale.x > 0)
            {
                WaterOnLavabo.transform.localScale -= Scale;
                // The step that takes the scale below zero plays the drain sound; after that the
                // outer check fails and shrinking stops.
                if (WaterOnLavabo.transform.localScale.x < 0)
                {
                    WaterOnLavabo.audio.Play();
                }
            }
        }
	}

    public void Swithch()
    {
        if(!isTurnOn)
        {
            animator.SetTrigger("TurnOn");

            audio.clip = turningAudioClip;
            audio.Play();
            
            isTurnOn = true;

            time = Time.time;

            if (fellowController.isWashingHand)
            {
                ShortWater();
            }else
            {
                LongWater();
            }
        }else
        {
            TurnOff();
        }
    }

    public void TurnOff()
    {
        isTurnOn = false;
    
        Water.GetComponent<Water>().Close();

        animator.SetTrigger("TurnOff");

        audio.clip = turningAudioClip;
        audio.Play();
    }

    public void Active()
    {
        animator.SetTrigger("Tile");
        HadActive = true;
    }

    public void ShortWater()
    {
        // A hand wash begun with the tap off gets short water later, when Swithch reads
        // isWashingHand.
        if(isTurnOn)
            Water.GetComponent<Water>().ShortWater();
    }

    public void LongWater()
    {
        Water.GetComponent<Water>().LongWater();
    }

    private void PlaySound()
    {
        audio.clip = defaulClip; 
        audio.Play();
    }
}
