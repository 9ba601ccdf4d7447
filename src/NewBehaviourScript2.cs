/*
 * Loads the morte scene as soon as this object's collider collides with any other collider.
 */
using UnityEngine;

public class NewBehaviourScript2 : MonoBehaviour
{
    public bool morte;
    public Transform c;
    public LayerMask d;
    void Start()
    {
        // Tests the line from this object to c against layers d.
        morte = Physics.Linecast(transform.position, c.position, d);
    }

    void Update()
    {

    }
    void OnCollisionEnter(Collision collision)
    {
        morte = true;

        // Set just above, so any collision, whatever its tag or layer, loads the scene.
        if (morte)
        {
           Application.LoadLevel("morte");

        }

    }
}
