/*
 * Toggles the Inventaire object with the A key, using the public Ineventaire flag as its record of
 * the visible state.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{

    public GameObject Inventaire;
    public bool Ineventaire;
    

    // Update is called once per frame
    void Update()
    {
       
        if (Input.GetKeyDown(KeyCode.A))
        {
            // The flag, not Inventaire's real state, decides the toggle, so after Inventaire is
            // shown or hidden elsewhere the next A press may repeat that state.
            if(Ineventaire == false)
                {
                    Inventaire.SetActive(true);
                                
                    Ineventaire = true;
                }
            else if (Ineventaire == true)
                {
                    Inventaire.SetActive(false);
                    Ineventaire=false;
                }
            
        }
        
    }
}
