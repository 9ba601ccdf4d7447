/*
 * On every trigger entry, schedules gb2 for removal after tempo2 seconds, adds 100 points and
 * writes the total into testo2.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript4 : MonoBehaviour
{
    public float punti2;
    public Text testo2;
    public float tempo2;
    public bool punteggio2;
    public Transform f;
    public LayerMask g;
    public GameObject gb2;
    void Start()
    {
        punteggio2 = Physics.Linecast(transform.position, f.position, g);
    }
    void OnTriggerEnter(Collider other)
    {
        punteggio2 = true;

        if (punteggio2)
        {
            // The delay is in seconds: tempo2 of 0.5 removes gb2 half a second after the entry,
            // and 0 removes it at the end of the frame.
            Destroy(gb2, tempo2);
            punti2 = (punti2 + 100);
            testo2.text = punti2.ToString();
        }

    }
    void Update()
    {

    }
}
