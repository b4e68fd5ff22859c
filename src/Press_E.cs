/*
 * Shows the prompt Canvas when any collider enters the trigger, and hides it on leaving or on any
 * E press.
 */
using UnityEngine;

public class Press_E : MonoBehaviour
{
    public GameObject Canvas;
    void OnTriggerEnter()
    {
        Canvas.SetActive(true);
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            Canvas.SetActive(false);
        }
    }
    void OnTriggerExit()
    {
        Canvas.SetActive(false);
    }

}
