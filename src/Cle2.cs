/*
 * While a collider tagged ChambreSoldat stays in the trigger after CleEsclave reports the key
 * collected, swaps DialogueId for DialogueCle.
 */
using UnityEngine;

public class Cle2 : MonoBehaviour
{
    public CleEsclave CleRecup;
    public GameObject DialogueCle;
    public GameObject DialogueId;
    void OnTriggerStay(Collider Target)
    {
        if (CleRecup.CleRecup == true)
        {
            if (Target.tag == "ChambreSoldat")
            {
                DialogueId.SetActive(false);
                DialogueCle.SetActive(true);
            }
        }
    }
}
