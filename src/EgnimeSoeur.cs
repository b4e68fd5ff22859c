/*
 * Flower part of the dye puzzle: touching a flower-tagged collider hides the world flower and
 * shows its forge slot, UI icon and brick; pressing E at the forge opens CanvasFleurs; and the
 * public Fleure methods turn a forge slot into its dye.
 */
using UnityEngine;

public class EgnimeSoeur : MonoBehaviour
{
    public GameObject FleurRouge;
    public GameObject FleurJaune;
    public GameObject FleurVert;
    public GameObject FleurBleu;
    public GameObject TeintureV;
    public GameObject TeintureB;
    public GameObject TeintureR;
    public GameObject TeintureJ;
    public GameObject ForgeVert;
    public GameObject ForgeBleu;
    public GameObject ForgeRouge;
    public GameObject ForgeJaune;
    public GameObject FleurVertUI;
    public GameObject FleurBleuUI;
    public GameObject FleurRougeUI;
    public GameObject FleurJauneUI;
    public GameObject BriqueV;
    public GameObject BriqueB;
    public GameObject BriqueR;
    public GameObject BriqueJ;
    public GameObject CanvasFleurs;
    /// <summary>
    /// Start re-shows all four world flowers, so each play begins with every flower available.
    /// </summary>
    void Start()
    {
        FleurBleu.SetActive(true);
        FleurRouge.SetActive(true);
        FleurJaune.SetActive(true);
        FleurVert.SetActive(true);
    }
    /// <summary>
    /// Re-entering a flower trigger only repeats the same activations, so it has no further effect.
    /// </summary>
    void OnTriggerEnter(Collider Target)
    {
        if (Target.tag == "FleurVert")
        {
            FleurVert.SetActive(false);
            ForgeVert.SetActive(true);
            FleurVertUI.SetActive(true);
            BriqueV.SetActive(true);
        }
        if(Target.tag == "FleurBleu")
        {
            FleurBleu.SetActive(false);
            ForgeBleu.SetActive(true);
            FleurBleuUI.SetActive(true);
            BriqueB.SetActive(true);
        }
        if(Target.tag == "FleurRouge")
        {
            FleurRouge.SetActive(false);
            ForgeRouge.SetActive(true);
            FleurRougeUI.SetActive(true);
            BriqueR.SetActive(true);
        }
        if (Target.tag == "FleurJaune")
        {
            FleurJaune.SetActive(false);
            ForgeJaune.SetActive(true);
            FleurJauneUI.SetActive(true);
            BriqueJ.SetActive(true);
        }
    }
    /// <summary>
    /// The canvas opens only on an E press while a Forge-tagged collider stays in the trigger.
    /// </summary>
    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "Forge")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                CanvasFleurs.SetActive(true);
            }
        }
    }
    void OnTriggerExit(Collider Target)
    {
        // Any collider leaving closes the canvas, not only the forge.
        CanvasFleurs.SetActive(false);
    }
    /// <summary>
    /// Each Fleure method swaps one forge slot for its dye; FleureDoree handles the Jaune slot and
    /// TeintureJ.
    /// </summary>
    public void FleureVert()
    {
        ForgeVert.SetActive(false);
        TeintureV.SetActive(true);
    }
    public void FleureBleu()
    {
        ForgeBleu.SetActive(false);
        TeintureB.SetActive(true);
    }
    public void FleureRouge()
    {
        ForgeRouge.SetActive(false);
        TeintureR.SetActive(true);
    }
    public void FleureDoree()
    {
        ForgeJaune.SetActive(false);
        TeintureJ.SetActive(true);
    }
}
