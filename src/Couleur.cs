/*
 * Dye panel with a floor counter: Clique raises Etage by one, and each Teinte method then shows
 * the chosen colour's object for the current floor and hides that colour's button. The canvas
 * holding these controls is shown while a Soeur-tagged collider stays in the trigger and CamSoeur
 * is active.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class Couleur : MonoBehaviour
{
    public GameObject VertB;
    public GameObject BleuB;
    public GameObject RougeB;
    public GameObject JauneB;
    /// <summary>
    /// Starts at the inspector value; in this class only Clique changes it, and only upward.
    /// </summary>
    public int Etage;
    public bool vert;
    public bool bleu;
    public bool rouge;
    public bool jaune;
    public GameObject Vert1;
    public GameObject Vert2;
    public GameObject Vert3;
    public GameObject Vert4;
    public GameObject Bleu1;
    public GameObject Bleu2;
    public GameObject Bleu3;
    public GameObject Bleu4;
    public GameObject Rouge1;
    public GameObject Rouge2;
    public GameObject Rouge3;
    public GameObject Rouge4;
    public GameObject Jaune1;
    public GameObject Jaune2;
    public GameObject Jaune3;
    public GameObject Jaune4;
    public GameObject CamSoeur;
    public GameObject CanvasTeinte;
    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "Soeur")
        {
            // Hides the canvas while the Soeur collider stays but the camera is off; nothing here
            // hides it when the collider leaves.
            if (CamSoeur.activeInHierarchy)
            {
                CanvasTeinte.SetActive(true);
            }
            else
            {
                CanvasTeinte.SetActive(false);
            }
        }
    }
    public void Clique()
    {
        // Example: starting at 0, two clicks give Etage 2, so TeinteBleu then shows Bleu2.
        Etage += 1;
    }
    /// <summary>
    /// Only Etage 1 to 4 has an object; at 0 or above 4 the call changes nothing, button included.
    /// The branches are exclusive, so one call shows one object.
    /// </summary>
    public void TeinteVert()
    {
        if (Etage == 1)
        {
            Vert1.SetActive(true);
            // Hiding VertB makes green usable once; it is not restored here.
            VertB.SetActive(false);
        }
        if (Etage == 2)
        {
            Vert2.SetActive(true);
            VertB.SetActive(false);
        }
        if (Etage == 3)
        {
            Vert3.SetActive(true);
            VertB.SetActive(false);
        }
        if (Etage == 4)
        {
            Vert4.SetActive(true);
            VertB.SetActive(false);
        }
    }
    /// <summary>
    /// Same floor mapping as TeinteVert, for the blue set.
    /// </summary>
    public void TeinteBleu()
    {
        if (Etage == 1)
        {
            Bleu1.SetActive(true);
            BleuB.SetActive(false);
        }
        if (Etage == 2)
        {
            Bleu2.SetActive(true);
            BleuB.SetActive(false);
        }
        if (Etage == 3)
        {
            Bleu3.SetActive(true);
            BleuB.SetActive(false);
        }
        if (Etage == 4)
        {
            Bleu4.SetActive(true);
            BleuB.SetActive(false);
        }
    }
    /// <summary>
    /// Same floor mapping, for the red set.
    /// </summary>
    public void TeinteRouge()
    {
        if (Etage == 1)
        {
            Rouge1.SetActive(true);
            RougeB.SetActive(false);
        }
        if (Etage == 2)
        {
            Rouge2.SetActive(true);
            RougeB.SetActive(false);
        }
        if (Etage == 3)
        {
            Rouge3.SetActive(true);
            RougeB.SetActive(false);
        }
        if (Etage == 4)
        {
            Rouge4.SetActive(true);
            RougeB.SetActive(false);
        }
    }
    /// <summary>
    /// Same floor mapping, for the yellow set.
    /// </summary>
    public void TeinteJaune()
    {
        if (Etage == 1)
        {
           Jaune1.SetActive(true);
            JauneB.SetActive(false);
        }
        if (Etage == 2)
        {
            Jaune2.SetActive(true);
           JauneB.SetActive(false);
        }
        if (Etage == 3)
        {
            Jaune3.SetActive(true);
            JauneB.SetActive(false);
        }
        if (Etage == 4)
        {
            Jaune4.SetActive(true);
            JauneB.SetActive(false);
        }
    }
}
