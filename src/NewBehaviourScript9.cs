/*
 * Moves along local -X at veloc2 units per second, every frame.
 */
using UnityEngine;

public class NewBehaviourScript9 : MonoBehaviour
{
    public float veloc2;
    void Start()
    {

    }

    void Update()
    {

        transform.Translate(Vector3.left * veloc2 * Time.deltaTime);

    }
}
