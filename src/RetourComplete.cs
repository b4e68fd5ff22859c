/*
 * Manages sixteen objects, V1 to J4, and two buttons. Retour hides all sixteen and resets
 * couleur.Etage to 0. Update shows RetourButton once any of J4, V4, R4 or B4 is active, and shows
 * CompleteButton when V1, B2, R3 and J4 are all active.
 */
using UnityEngine;

public class RetourComplete : MonoBehaviour
{
    public GameObject V1, V2, V3, V4, B1, B2, B3, B4, R1, R2, R3, R4, J1, J2, J3, J4, CompleteButton, RetourButton;
    public Couleur couleur;
  
    public void Retour()
    {
        V1.SetActive(false);
        V2.SetActive(false);
        V3.SetActive(false);
        V4.SetActive(false);
        B1.SetActive(false);
        B2.SetActive(false);
        B3.SetActive(false);
        B4.SetActive(false);
        R1.SetActive(false);
        R2.SetActive(false);
        R3.SetActive(false);
        R4.SetActive(false);
        J1.SetActive(false);
        J2.SetActive(false);
        J3.SetActive(false);
        J4.SetActive(false);

        couleur.Etage = 0;



    }

    // Update is called once per frame
    void Update()
    {
        // Both checks run in order, so with V1, B2, R3 and J4 active the first shows RetourButton
        // and the second hides it again in the same frame; CompleteButton is never hidden here.
        if (J4.activeInHierarchy || V4.activeInHierarchy || R4.activeInHierarchy || B4.activeInHierarchy)
        {
            RetourButton.SetActive(true);
        }
        if (V1.activeInHierarchy && B2.activeInHierarchy && R3.activeInHierarchy && J4.activeInHierarchy)
        {
            CompleteButton.SetActive(true);
            RetourButton.SetActive(false);

        }
    }
}
