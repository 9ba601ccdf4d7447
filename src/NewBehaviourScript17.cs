/*
 * Loads the menu scene once a touch that began on this UI element is pressed; releasing the
 * pointer clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class NewBehaviourScript17 : EventTrigger
{
    
    public bool pointerdown3;

    void Start()
    {

    }
    public override void OnPointerDown(PointerEventData eventData)
    {


        // The flag is set only if a touch exists and touch 0 is in its Began phase; mouse clicks
        // alone do nothing.
        if (Input.touchCount > 0)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                pointerdown3 = true;
            }

        }



    }
    public override void OnPointerUp(PointerEventData eventData)
    {


        pointerdown3 = false;

    }

    void Update()
    {
        // Polled every frame, so the load is requested in the first Update after the press.
        if (pointerdown3)
        {
            Application.LoadLevel("menu");
        }
    }
}
