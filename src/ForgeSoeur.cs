/*
 * Each frame shows the B object of any colour whose T object is active; once shown, nothing here
 * hides it again, so the result only accumulates.
 */
using UnityEngine;

public class ForgeSoeur : MonoBehaviour
{
    public GameObject VertT;
    public GameObject BleuT;
    public GameObject RougeT;
    public GameObject JauneT;
    public GameObject VertB;
    public GameObject BleuB;
    public GameObject RougeB;
    public GameObject JauneB;
    void Update()
    {
        // Colours are checked independently, so several can be shown in the same frame.
        if (VertT.activeInHierarchy)
        {
            VertB.SetActive(true);
        }
        if (BleuT.activeInHierarchy)
        {
            BleuB.SetActive(true);
        }
        if (RougeT.activeInHierarchy)
        {
            RougeB.SetActive(true);
        }
        if (JauneT.activeInHierarchy)
        {
            JauneB.SetActive(true);
        }
    }
}
