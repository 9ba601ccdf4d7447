/*
 * In Start, registers a listener so each click on button9 loads SampleScene.
 */
using UnityEngine;
using UnityEngine.UI;
public class NewBehaviourScript20 : MonoBehaviour
{
    public Button button9;
    void Start()
    {
        button9.onClick.AddListener(TaskOnClick);

    }

    void TaskOnClick()
    {
        Application.LoadLevel("SampleScene");

    }

    void Update()
    {

    }
}
