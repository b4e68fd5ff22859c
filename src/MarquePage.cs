/*
 * Picks one random number at start and, every frame, shows the objects that number selects while
 * hiding Cla, or shows Cla when nothing matches.
 */
using UnityEngine;

public class MarquePage : MonoBehaviour
{
    private int Couverture;
    public GameObject LGB;
    public GameObject EPI;
    public GameObject THT; 
    public GameObject Cla;
    public GameObject Sol;
    public GameObject Soe;
    public GameObject For;
    public GameObject Esc;
    public GameObject Sen;
    void Start()
    {
        // The int overload of Random.Range excludes its upper bound, so Couverture is 1 to 99.
        Couverture = Random.Range(1, 100);
    }

    // Update is called once per frame
    void Update()
    {
        // 8 shows THT, 88 to 99 shows EPI, 1 to 7 shows LGB, and anything else shows Cla. Then 20,
        // 30, 40, 50 or 60 each show one more object and hide Cla again, so 30 activates Cla and
        // deactivates it in the same frame with Soe shown.
        if (Couverture == 8)
        {
            THT.SetActive(true);
            Cla.SetActive(false);
        }
        else if (Couverture >= 88)
        {
            EPI.SetActive(true);
            Cla.SetActive(false);
        }
        else if (Couverture <= 7)
        {
            LGB.SetActive(true);
            Cla.SetActive(false);
        }     
        else
        {
            Cla.SetActive(true);
        }
        if (Couverture == 20)
        {
            Sol.SetActive(true);
            Cla.SetActive(false);
        }
        if (Couverture == 30)
        {
            Soe.SetActive(true);
            Cla.SetActive(false);
        }
        if (Couverture == 40)
        {
            For.SetActive(true);
            Cla.SetActive(false);
        }
        if (Couverture == 50)
        {
            Esc.SetActive(true);
            Cla.SetActive(false);
        }
        if (Couverture == 60)
        {
            Sen.SetActive(true);
            Cla.SetActive(false);
        }
    }
}
