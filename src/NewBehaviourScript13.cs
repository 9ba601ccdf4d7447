/*
 * Turns a touch press on this UI element into pointerdown, clears it on release, and sets comando
 * every frame the press lasts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class NewBehaviourScript13 : EventTrigger
{
    public bool pointerdown;
    public bool comando;
    void Start()
    {
        
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        

        // A press counts only when at least one touch exists and the first touch is in its Began
        // phase, so a mouse click alone leaves pointerdown false.
        if (Input.touchCount > 0)
        {
           
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                pointerdown = true;
            }

        }

       

    }
    public override void OnPointerUp(PointerEventData eventData)
    {
        
        
            pointerdown = false;
        
    }

    void Update()
    {
        if (pointerdown)
        {
            // Stays true after release, since nothing here resets it; NewBehaviourScript16 sets it
            // false.
            comando = true;

        }
    }
}
