/*
 * In Start, registers button6 to load the Tutorial scene and button7 to quit the application.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewBehaviourScript19 : MonoBehaviour
{

    public Button button6;
    public Button button7;
    void Start()
    {
        button6.onClick.AddListener(TaskOnclick);
        button7.onClick.AddListener(TaskOnClick2);

    }

    void TaskOnclick()
    {
        Application.LoadLevel("Tutorial");

    }
    void TaskOnClick2()
    {
        // Application.Quit closes a built player and does nothing in the editor.
        Application.Quit();

    }
    void Update()
    {

    }
}
