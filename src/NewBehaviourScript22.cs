/*
 * Moves the object every frame along its local X axis at 200 units per second.
 */
using UnityEngine;

public class NewBehaviourScript22 : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
        
        transform.Translate(Vector3.right * 200 * Time.deltaTime);
    }
}
