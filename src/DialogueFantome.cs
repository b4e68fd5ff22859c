/*
 * Click-gated dialogue: Clik opens a half-second window by setting Cliked, and during that window
 * a Player-tagged collider staying in the trigger opens the dialogue for the current
 * InetractController stage, 1 to 5. Update separately keeps PlayerMouve active whenever
 * CameraTombe is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DialogueFantome : MonoBehaviour
{
    public InetractController InetractControl;
    public GameObject DialogueI;
    public GameObject DialogueII;
    public GameObject DialogueIII;
    public GameObject DialogueIV;
    public GameObject DialogueV;
    public GameObject CameraTombe;
    public GameObject PlayerMouve;
    public bool Cliked;
    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "Player")
        {
            // Clearing Cliked after a match means one click opens at most one dialogue, even if
            // the stage changes inside the window.
            if (InetractControl.InetractControl == 1 && Cliked == true)
            {
                DialogueI.SetActive(true);
                Cliked = false;
            }
            if (InetractControl.InetractControl == 2 && Cliked == true)
            {
                DialogueII.SetActive(true);
                Cliked = false;
            }
            if (InetractControl.InetractControl == 3 && Cliked == true)
            {
                DialogueIII.SetActive(true);
                Cliked = false;
            }
            if (InetractControl.InetractControl == 4 && Cliked == true)
            {
                DialogueIV.SetActive(true);
                Cliked = false;
            }
            if (InetractControl.InetractControl == 5 && Cliked == true)
            {
                DialogueV.SetActive(true);
                Cliked = false;
            }

        }
    }
    public void Clik()
    {
        StartCoroutine(Clique());
    }
    IEnumerator Clique()
    {
        Cliked = true;
        // If no stay event occurs within 0.5 s, the click is dropped; overlapping clicks each
        // clear the flag when their own timer ends.
        yield return new WaitForSeconds(0.5f);
        Cliked = false;
    }
    void Update()
    {
        if (CameraTombe.activeInHierarchy == true)
        {
            PlayerMouve.SetActive(true);
        }
    }
}
