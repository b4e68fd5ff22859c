/*
 * Shows Text once this object and CamForgeron are both active, and never hides it again.
 */
using UnityEngine;

public class BriqueForgeron : MonoBehaviour
{
    public GameObject Text;
    public GameObject CamForgeron;
    void Update()
    {
        if (this.gameObject.activeInHierarchy && CamForgeron.activeInHierarchy)
        {
            Text.SetActive(true);
        }
    }

}
