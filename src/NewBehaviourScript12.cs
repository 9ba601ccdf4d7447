/*
 * Public Level and Exit can be called from UI events: Level loads SampleScene only while start is
 * true, and Exit quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript12 : MonoBehaviour
{
    public bool start;
    public bool quit;
    void Start()
    {
   
    }

    public void Level()
    {
        if (start) {
            Application.LoadLevel("SampleScene");
        }
    }

    public void Exit()
    {

        Application.Quit();        
    }

    public void Update()
    {

    }
}
