/*
 * Switches between the surface and four underground worlds with E while in a trigger. A
 * SoeurAller, ForgeronAller, SoldatAller or EsclaveAller trigger hides CamLight and shows that
 * world and PlayerManager. A Retour trigger reverses this: it hides PlayerManager and all four
 * worlds and shows CamLight.
 */
using UnityEngine;

public class UnderGround : MonoBehaviour
{

    public GameObject CamLight;
    public GameObject MondeSoeur;
    public GameObject MondeForgeron;
    public GameObject MondeSoldat;
    public GameObject MondeEsclave;
    public GameObject PlayerManager;
    void OnTriggerStay(Collider Target)
    {
        // Entering one world does not hide the others; only Retour clears them, and it clears all
        // four whichever one was entered.
        if (Target.tag == "SoeurAller")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                    CamLight.SetActive(false);
                    MondeSoeur.SetActive(true);
                    PlayerManager.SetActive(true);

            }
        }
        if (Target.tag == "ForgeronAller")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                    CamLight.SetActive(false);
                    MondeForgeron.SetActive(true);
                    PlayerManager.SetActive(true);

            }
        }
        if (Target.tag == "SoldatAller")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                    CamLight.SetActive(false);
                    MondeSoldat.SetActive(true);
                    PlayerManager.SetActive(true);

            }
        }
        if (Target.tag == "EsclaveAller")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                    CamLight.SetActive(false);
                    MondeEsclave.SetActive(true);
                    PlayerManager.SetActive(true);
            }
        }
        // The order of steps here has no effect, since all changes take place in one call before
        // anything reads them.
        if (Target.tag == "Retour")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                    PlayerManager.SetActive(false);
                    CamLight.SetActive(true);
                    MondeEsclave.SetActive(false);
                    MondeForgeron.SetActive(false);
                    MondeSoeur.SetActive(false);
                    MondeSoldat.SetActive(false);

            }
        }
    }

}
