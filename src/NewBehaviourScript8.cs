/*
 * Moves along local +X at veloc units per second; a negative veloc reverses direction.
 */
using UnityEngine;

public class NewBehaviourScript8 : MonoBehaviour
{
    public float veloc;
    void Start()
    {

    }

    void Update()
    {
       transform.Translate(Vector3.right * veloc * Time.deltaTime);
    }
}
