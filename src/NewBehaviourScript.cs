/*
 * Moves the object each frame along its local X axis at 50 units per second, and sideways at 55
 * while D or A is held.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        // Multiplying by Time.deltaTime keeps speed frame-rate independent: at 60 fps each frame
        // moves about 0.83 units.
        transform.Translate( Vector3.right * 50 * Time.deltaTime);
        if (Input.GetKey(KeyCode.D)) {
            transform.Translate( Vector3.back * 55 * Time.deltaTime);}
        if (Input.GetKey(KeyCode.A)) {
            transform.Translate( Vector3.forward * 55 * Time.deltaTime);}
        }
    
    }
