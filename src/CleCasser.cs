/*
 * Each frame picks which dialogue of two pairs is visible: while SoldatUG is active, the partition
 * flag chooses between DialoguePartition and DialogueOPartition, and while SoeurUG is active, the
 * cle flag chooses between DialogueCle and DialogueOCle. Both flags are public and are not set in
 * this class.
 */
using UnityEngine;

public class CleCasser : MonoBehaviour
{
    public GameObject CleCassee;
    public bool cle;
    public bool partition;
    public GameObject SoldatUG;
    public GameObject SoeurUG;
    public GameObject DialoguePartition;
    public GameObject DialogueOPartition;
    public GameObject DialogueCle;
    public GameObject DialogueOCle;
    void Update()
    {
        if (SoldatUG.activeInHierarchy)
        {
            if (partition == true)
            {
                DialogueOPartition.SetActive(false);
                DialoguePartition.SetActive(true);
                // Logs every frame for as long as both conditions hold.
                Debug.Log("Cette partition appartien a Guenelia (on obtien le nom de l'esclave)");
            }
            else
            {
                DialogueOPartition.SetActive(true);
                DialoguePartition.SetActive(false);
            }
        }
        if (SoeurUG.activeInHierarchy)
        {
            if (cle == true)
            {
                DialogueCle.SetActive(true);
                DialogueOCle.SetActive(false);
                Debug.Log("C'est la clé de l'esclave (on decouvre qu'il y a une esclave)");
            }
            else
            {
                DialogueCle.SetActive(false);
                DialogueOCle.SetActive(true);
            }
        }
    }
}
