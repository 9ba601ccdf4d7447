/*
 * In Start, registers a listener so each click on button5 loads the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewBehaviourScript18 : MonoBehaviour
{
    public Button button5;
    void Start()
    {
        button5.onClick.AddListener(TaskOnClick);

    }

    void TaskOnClick()
    {
        Application.LoadLevel("Menu");

    }
    void Update()
    {
        
    }
}
