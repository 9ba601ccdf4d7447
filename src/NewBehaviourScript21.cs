/*
 * In Start, registers a listener so each click on button10 loads the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewBehaviourScript21 : MonoBehaviour
{
    public Button button10;
    void Start()
    {
        button10.onClick.AddListener(TaskOnClick);

    }

    void TaskOnClick()
    {
        Application.LoadLevel("Menu");

    }
   
    void Update()
    {

    }
}
