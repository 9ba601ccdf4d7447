/*
 * Moves the object backward at 55 units per second while nb's comando is on, and switches off
 * nb4's comando2 while doing so.
 */
using UnityEngine;

public class NewBehaviourScript14 : MonoBehaviour
{
    public float x;
    public NewBehaviourScript13 nb;
    public NewBehaviourScript15 nb4;
    int i = 10;
    void Start()
    {
        
    }

    void Update()
    {
        if (nb.comando)
        {
            nb4.comando2 = false;
            transform.Translate(Vector3.back * 55 * Time.deltaTime);
        }

        if (nb4.pointerdown2)
        {
            // Holding nb4's pointer turns comando2 on again, even in frames where nb's comando
            // turned it off.
            nb4.comando2 = true;

        }
    }
}
