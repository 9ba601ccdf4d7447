/*
 * Moves the object forward at 55 units per second while nb2's comando2 is on, switching off nb3's
 * comando meanwhile.
 */
using UnityEngine;

public class NewBehaviourScript16 : MonoBehaviour
{

    public NewBehaviourScript15 nb2;
    public NewBehaviourScript13 nb3;
    int i2 = 10;
    void Start()
    {

    }

    void Update()
    {
        if (nb2.comando2)
        {
            nb3.comando = false;
            transform.Translate(Vector3.forward * 55 * Time.deltaTime);
        }

        if(nb3.pointerdown)
        {
            // Holding nb3's pointer turns comando on again after it was switched off.
            nb3.comando = true;

        }
    }
}
