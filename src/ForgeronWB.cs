/*
 * Latches a flag the first frame each of Soeur, Esclave and Soldat is active, and once all three
 * have been seen, even at different times, activates Nom every frame.
 */
using UnityEngine;

public class ForgeronWB : MonoBehaviour
{
    public GameObject Forge;
    public GameObject Forgeron;
    public GameObject Soeur;
    public GameObject Soldat;
    public GameObject Esclave;
    public GameObject Nom;
    public GameObject Metier;
    public GameObject TextNom;
    public GameObject TextMetier;
    /// <summary>
    /// Each stays 1 once set; nothing here resets them.
    /// </summary>
    int SNom;
    int ENom;
    int SONom;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Soeur.activeInHierarchy)
        {
            SNom = 1;
        }
        if (Esclave.activeInHierarchy)
        {
            ENom = 1;
        }
        if (Soldat.activeInHierarchy)
        {
            SONom = 1;
        }
        if (SNom == 1 && ENom == 1 && SONom == 1)
        {
            Nom.SetActive(true);
        }
    }
  }
