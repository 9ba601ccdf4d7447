/*
 * The public menu method loads the menu scene, but only if the left mouse button is held when it
 * is called.
 */
using UnityEngine;

public class NewBehaviourScript3 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    public void menu()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            Application.LoadLevel("menu");
        }


    }
}
