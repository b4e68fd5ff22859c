/*
 * While a collider tagged 1, 2 or 3 stays in the trigger, shows the light with that number and
 * hides the other two, logging each physics step.
 */
using UnityEngine;

public class GodScript : MonoBehaviour
{
    public GameObject Light1;
    public GameObject Light2;
    public GameObject Light3;
    private void OnTriggerStay(Collider Target)
    {
        // If colliders with different tags overlap, the stay event processed last decides the lit
        // light.
        if (Target.tag == "3")
        {
            Light3.SetActive(true);
            Light2.SetActive(false);
            Light1.SetActive(false);
            Debug.Log("3Enter");
        }
        if (Target.tag == "2")
        {
            Light2.SetActive(true);
            Light3.SetActive(false);
            Light1.SetActive(false);
            Debug.Log("2Enter");

        }
        if (Target.tag == "1")
        {
            Light1.SetActive(true);
            Light2.SetActive(false);
            Light3.SetActive(false);
            Debug.Log("1Enter");
        }
    }
}
