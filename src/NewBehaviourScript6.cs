/*
 * Loads scene3 when a collider tagged f leaves this object's trigger; the Start Linecast result is
 * replaced before use.
 */
using UnityEngine;

public class NewBehaviourScript6 : MonoBehaviour
{
    public bool vittoria2;
    public Transform t2;
    public LayerMask p2;
    void Start()
    {
        // Tests the line from this object to t2 against layers p2.
        vittoria2 = Physics.Linecast(transform.position, t2.position, p2);
    }
    void OnTriggerExit(Collider col)
    {

        // Other tags exit the trigger without effect.
        if (col.tag == "f")
        {
            vittoria2 = true;

            if (vittoria2)
            {

                Application.LoadLevel("scene3");

            }
        }
    }
    void Update()
    {

    }
}
