/*
 * Each public method moves the shared InetractController stage to one value and shows one portal:
 * Forgeron sets 2, Soldat 3, Soeur 4, Esclave 5. InetractController then shows the matching stage
 * object on its next Update, and stage 2 also makes ActiveEgnime enable its puzzle components.
 */
using UnityEngine;

public class Complete : MonoBehaviour
{
    public InetractController InetractControl;

    public GameObject PortailForgeron;
    public GameObject PortailSoeur;
    public GameObject PortailSoldat;
    public GameObject PortailEsclave;

    //Camera
    public GameObject ImageSoldat;
    public GameObject ImageSoeur;
    public GameObject ImageEsclave;
    public GameObject ImageForgeron;

    public GameObject CamSoldat;
    public GameObject CamForgeron;
    public GameObject CamSoeur;
    public GameObject CamEsclave;
    public GameObject CamPlayer;
    public GameObject PlayerCorps;
    /// <summary>
    /// Nothing stops a later call from overwriting an earlier stage.
    /// </summary>
    public void Soeur()
    {
        InetractControl.InetractControl = 4;
        PortailSoeur.SetActive(true);
    }
    public void Soldat()
    {
        InetractControl.InetractControl = 3;
        PortailSoldat.SetActive(true);
    }
    public void Forgeron()
    {
        InetractControl.InetractControl = 2;
        PortailForgeron.SetActive(true);
    }
    public void Esclave()
    {
        InetractControl.InetractControl = 5;
        PortailEsclave.SetActive(true);
    }
}
