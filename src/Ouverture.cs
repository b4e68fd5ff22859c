/*
 * Opens the Livre book object with E while inside any trigger, and uses Dial to track whether a
 * trigger is overlapped. The remaining public methods page between Page1, Page2 and Page3 or close
 * the book.
 */
using UnityEngine;

public class Ouverture : MonoBehaviour
{
    public GameObject Livre;
    public GameObject Page1;
    public GameObject Page2;
    public GameObject Page3;
    public GameObject PressE;
    public bool Dial;
    public GameObject Dialogue;



    /// <summary>
    /// No tag check: any overlapping trigger sets Dial and lets E open Livre.
    /// </summary>
    void OnTriggerStay(Collider Target)
    {
        Dial = true;
        if (Input.GetKeyDown(KeyCode.E))
        {
            Livre.SetActive(true);
           
        }
    }

    /// <summary>
    /// Leaving any trigger clears Dial, even while another trigger is still overlapped.
    /// </summary>
    void OnTriggerExit()
    {
        Dial = false;
    }
    /// <summary>
    /// Dialogue is shown only while Dial is true, but PressE is hidden in either case.
    /// </summary>
    public void loupe()
    {
        if ( Dial == true )
        {
            Dialogue.SetActive(true);
        }
        PressE.SetActive(false);
    }
    public void pagesNext()
    {
        Page1.SetActive(false);
        Page2.SetActive(true);

    }
    public void pagesNextRetour()
    {
        Page1.SetActive(true);
        Page2.SetActive(false);
    }
    public void LivreRetour()
    {
        Livre.SetActive(false);
    }
    public void pageNextOption()
    {
        Page2.SetActive(false);
        Page3.SetActive(true);
    }
    public void pageNextOptionRetour()
    {
        Page2.SetActive(true);
        Page3.SetActive(false);
    }
    
}
