/*
 * Shows dialogue when E is pressed while any collider stays in the trigger.
 */
using UnityEngine;

public class DialogueVivant : MonoBehaviour
{
    public GameObject dialogue;


    void OnTriggerStay()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            dialogue.SetActive(true);
        }
    }

}
