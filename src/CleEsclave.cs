/*
 * Lets the key be picked up and changes the SoldatUG dialogue once it has been; CleRecup is the
 * flag Cle2 reads.
 */
using UnityEngine;

public class CleEsclave : MonoBehaviour
{
    public GameObject Cle;
    public GameObject BriqueCle;
    public GameObject CleInventaire;
    public GameObject DialogueA;
    public GameObject DialogueS;
    public bool CleRecup;
    // Start is called before the first frame update
    void Start()
    {
        Cle.SetActive(true);
    }
    void OnTriggerEnter(Collider Target)
    {
        // The tag must match Clé exactly, accent included.
        if (Target.tag == "Clé")
        {
            Cle.SetActive(false);
            CleInventaire.SetActive(true);
            BriqueCle.SetActive(true);
            CleRecup = true;
        }
    }
    void OnTriggerStay(Collider Target)
    {
        // Without the key only DialogueS is shown; DialogueA is not hidden in that branch.
        if (CleRecup == true && Target.tag == "SoldatUG")
        {
            DialogueA.SetActive(true);
            DialogueS.SetActive(false);
        }
        else if (Target.tag == "SoldatUG")
        {
            DialogueS.SetActive(true);
        }
    }
}
