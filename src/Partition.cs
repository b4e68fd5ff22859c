/*
 * Once Note has been active in any frame, Nom stays true, and pressing E while a SoldatUG-tagged
 * collider stays in the trigger swaps DialogueSoldatS for DialogueSoldat.
 */
using UnityEngine;

public class Partition : MonoBehaviour
{
    public GameObject Note;
    public GameObject DialogueSoldat;
    public GameObject DialogueSoldatS;
    bool Nom;
    void Update()
    {
        if (Note.activeInHierarchy)
        {
            Nom = true;
        }
    }
    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "SoldatUG")
        {
            if (Nom == true && Input.GetKeyDown(KeyCode.E))
            {
                DialogueSoldat.SetActive(true);
                DialogueSoldatS.SetActive(false);
            }
        }
    }
}
