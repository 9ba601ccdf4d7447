/*
 * Loads the end scene when a collider tagged f leaves this object's trigger; the Start Linecast
 * result is replaced before use.
 */
using UnityEngine;

public class NewBehaviourScript11 : MonoBehaviour
{
    public bool vittoria5;
    public Transform t5;
    public LayerMask p5;
    void Start()
    {
        // Tests the line from this object to t5 against layers p5.
        vittoria5 = Physics.Linecast(transform.position, t5.position, p5);
    }
    void OnTriggerExit(Collider col)
    {

        // Other tags exit the trigger without effect.
        if (col.tag == "f") {
            vittoria5 = true;

            if (vittoria5)
            {

                Application.LoadLevel("end");

            }
        }
    }
    void Update()
    {

    }
}
