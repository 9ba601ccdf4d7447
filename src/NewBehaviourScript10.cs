/*
 * Loads scene5 when a collider tagged f leaves this object's trigger; the Linecast result from
 * Start is replaced before it is read.
 */
using UnityEngine;

public class NewBehaviourScript10 : MonoBehaviour
{
    public bool vittoria4;
    public Transform t4;
    public LayerMask p4;
    void Start()
    {
        // Tests the line from this object to t4 against layers p4.
        vittoria4 = Physics.Linecast(transform.position, t4.position, p4);
    }
    void OnTriggerExit(Collider col)
    {

        // Colliders with other tags leave the trigger without effect.
        if (col.tag == "f") {
            vittoria4 = true;

            if (vittoria4)
            {
          
                Application.LoadLevel("scene5");

            }
        }
    }
    void Update()
    {

    }
}
