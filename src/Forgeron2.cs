/*
 * Tracks progress toward the forge's name and trade: camera activations latch three flags, and
 * when all three are set a name brick shows for 2.5 seconds; the forge camera likewise shows a
 * trade brick. Latched L3 and CD let a Forgeron-tagged collider in the trigger show the matching
 * manager objects, and Complete appears once Metier and Nom are both active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Forgeron2 : MonoBehaviour
{
    public GameObject CamSoeur;
    public GameObject CamSoldat;
    public GameObject CamEsclave;
    public GameObject CamForge;
    public bool Soeur;
    public bool Guenelia;
    public bool Soldat;
    public bool L3;
    public bool Nomforge = true;
    public bool CD;
    public bool MetierForge = true;
    public GameObject BriqueNom;
    public GameObject BriqueForge;
    public GameObject ManagerObjectM;
    public GameObject ManagerObjectN;
    public GameObject Metier;
    public GameObject Nom;
    public GameObject Complete;

    void Update()
    {
        // The camera-to-flag pairing is as written: CamEsclave sets Soldat, CamSoldat sets Soeur,
        // CamSoeur sets Guenelia; none is cleared here.
        if (CamEsclave.activeInHierarchy)
        {
            Soldat = true;
        }
        if (CamSoldat.activeInHierarchy)
        {
            Soeur = true;
        }
        if (CamSoeur.activeInHierarchy)
        {
            Guenelia = true;
        }
        if (MetierForge == true)
        {
            if (CamForge.activeInHierarchy)
            {
                CD = true;
                BriqueForge.SetActive(true);
                // Restarted every frame until the first timer ends and clears MetierForge, which
                // stops the restarts; the 2.5 s therefore counts from the first frame CamForge is
                // active.
                StartCoroutine("MetierForg");
            }
        }
        if (Nomforge == true)
        {
            if (Soeur == true && Guenelia == true && Soldat == true)
            {
                BriqueNom.SetActive(true);
                L3 = true;
                StartCoroutine("Brique");
            }
        }
        if (Metier.activeInHierarchy && Nom.activeInHierarchy)
        {
            Complete.SetActive(true);
        }
    }
    IEnumerator Brique()
    {
        yield return new WaitForSeconds(2.5f);
        BriqueNom.SetActive(false);
        Nomforge = false;
    }
    IEnumerator MetierForg()
    {
        yield return new WaitForSeconds(2.5f);
        BriqueForge.SetActive(false);
        MetierForge = false;
    }
    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "Forgeron")
        {
            if (L3 == true)
            {
                ManagerObjectN.SetActive(true);
            }
            if (CD == true)
            {
                ManagerObjectM.SetActive(true);
            }
        }
    }
}
