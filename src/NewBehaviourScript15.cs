/*
 * Turns a touch press on this UI element into pointerdown2, clears it on release, and sets
 * comando2 each frame while pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class NewBehaviourScript15 : EventTrigger
{
    
   
    public bool pointerdown2;
    public bool comando2;
    void Start()
    {

    }

    public override void OnPointerDown(PointerEventData eventData)
    {


        // Counts a press only if a touch exists and touch 0 has just begun; mouse input alone sets
        // nothing.
        if (Input.touchCount > 0)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                pointerdown2 = true;
            }

        }



    }
    public override void OnPointerUp(PointerEventData eventData)
    {


        pointerdown2 = false;

    }

    void Update()
    {
        if (pointerdown2)
        {
            // Stays true after release; NewBehaviourScript14 sets it false.
            comando2 = true;

        }
    }
}
