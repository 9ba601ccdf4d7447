/*
 * Loads scene4 when a collider tagged f leaves this object's trigger; the Start Linecast result is
 * replaced before use.
 */
using UnityEngine;

public class NewBehaviourScript7 : MonoBehaviour
{
    public bool vittoria3;
    public Transform t3;
    public LayerMask p3;
    void Start()
    {
        // Tests the line from this object to t3 against layers p3.
        vittoria3 = Physics.Linecast(transform.position, t3.position, p3);
    }
    void OnTriggerExit(Collider col)
    {

        // Other tags exit the trigger without effect.
        if (col.tag == "f")
        {
            vittoria3 = true;

            if (vittoria3)
            {

                Application.LoadLevel("scene4");

            }
        }
    }
    void Update()
    {

    }
}
