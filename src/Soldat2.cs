/*
 * CompleteEpee shows EpeeTombe and CompleteButton, hides EpeeUI and enables the Shongepee audio
 * source, but only while EMFM is set.
 */
using UnityEngine;

public class Soldat2 : MonoBehaviour
{
    public GameObject EpeeTombe;
    public GameObject CompleteButton;
    public GameObject EpeeUI;
    public bool EMFM;
    public AudioSource Shongepee;
    public GameObject Camera;

    void OnTriggerStay(Collider Target)
    {
        // Recomputed on each stay step: true when the overlap is tagged Soldat or Camera is
        // active. Nothing clears it on exit, so it keeps its last value.
        if (Target.tag == "Soldat" || Camera.activeInHierarchy)
        {
            EMFM = true;
        }
        else
        {
            EMFM = false;
        }
    }
    public void CompleteEpee()
    {
        if (EMFM)
        {
        EpeeTombe.SetActive(true);
        CompleteButton.SetActive(true);
        EpeeUI.SetActive(false);
        Shongepee.enabled = true;
        }

    }

}
