/*
 * Loads scene2 when a collider tagged f leaves this object's trigger; the Start Linecast result is
 * replaced before use.
 */
using UnityEngine;

public class NewBehaviourScript5 : MonoBehaviour
{
    public bool vittoria1;
    public Transform t;
    public LayerMask p;
    void Start()
    {
        // Tests the line from this object to t against layers p.
        vittoria1 = Physics.Linecast(transform.position, t.position, p);
    }
    void OnTriggerExit(Collider col)
    {

        // Other tags exit the trigger without effect.
        if (col.tag == "f")
        {
            vittoria1 = true;

            if (vittoria1)
            {

                Application.LoadLevel("scene2");

            }
        }
    }
    void Update()
    {

    }
}
