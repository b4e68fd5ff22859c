/*
 * Holds the shared stage number 1 to 5 that other scripts set and read, and every frame shows the
 * object matching the stage while hiding the other four.
 */
using UnityEngine;

public class InetractController : MonoBehaviour
{
    /// <summary>
    /// Any value outside 1 to 5 matches no branch and leaves all five objects as they are.
    /// </summary>
    public int InetractControl = 1;
    public GameObject I;
    public GameObject II;
    public GameObject III;
    public GameObject IV;
    public GameObject V;
    // Update is called once per frame
    void Update()
    {
        if (InetractControl == 1)
        {
            I.SetActive(true);
        }
        if (InetractControl == 2)
        {
            II.SetActive(true);
            I.SetActive(false);
            III.SetActive(false);
            IV.SetActive(false);
            V.SetActive(false);
        }
        if (InetractControl == 3)
        {
            III.SetActive(true);
            I.SetActive(false);
            II.SetActive(false);
            IV.SetActive(false);
            V.SetActive(false);
        }
        if (InetractControl == 4)
        {
            IV.SetActive(true);
            I.SetActive(false);
            II.SetActive(false);
            III.SetActive(false);
            V.SetActive(false);
        }
        if (InetractControl == 5)
        {
            V.SetActive(true);
            I.SetActive(false);
            II.SetActive(false);
            III.SetActive(false);
            IV.SetActive(false);
        }
    }
}
