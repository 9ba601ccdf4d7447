/*
 * Keeps a score that gains 100 each time a collider enters this object's trigger, and writes the
 * total into the UI Text testo.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript1 : MonoBehaviour
{
    private float punti;
    public Text testo;
    public float tempo;
    public GameObject gb;
    public bool punteggio;
    public LayerMask a;
    public Transform b;

    void Start()
    {
        // Stores whether the line from this object to b hits a collider on layers a.
        punteggio = Physics.Linecast(transform.position, b.position, a);
    }

    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        punteggio = true;
        
        // Because the flag is set just above, every entry scores: three entries show 300.
        if (punteggio)
        {
            punti = (punti + 100);
            testo.text = punti.ToString();
        }
      
    }
}
