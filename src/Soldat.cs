/*
 * While fin is true and the object is in a Statue trigger, starts EpeeWait on each physics step.
 * That coroutine acts only if E went down this frame. After 1.925 seconds it swaps Epee1 for
 * EpeeSoldat, and 2.1 seconds later it enables EpeeCollider. An Epee-tagged trigger later shows
 * EpeeUI and BriqueEpee, and after 2.2 seconds replaces BriqueEpee with BriqueEpeeF.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Soldat : MonoBehaviour
{
    public GameObject Epee1;
    public Collider EpeeCollider;
    public GameObject EpeeSoldat;
    public GameObject EpeeUI;
    public GameObject BriqueEpee;
    public GameObject BriqueEpeeF;
    public bool fin;

    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "Statue" && fin ==true)
        {
           StartCoroutine(EpeeWait()); 
        }
    }
   /// <summary>
   /// The key check runs during StartCoroutine, before the first yield, so GetKeyDown is read in
   /// the same frame as the trigger step; without E the coroutine ends at once.
   /// </summary>
   IEnumerator EpeeWait()
   {
        if (Input.GetKeyDown(KeyCode.E))
        {   
            yield return new WaitForSeconds(1.925f);
            Epee1.SetActive(false);
            EpeeSoldat.SetActive(true);
            yield return new WaitForSeconds(2.1f);
            EpeeCollider.enabled = true;
            this.fin = true;
            
        }

   }
void OnTriggerEnter(Collider Target)
{
    if (Target.tag == "Epee")
    {
        StartCoroutine(Ep());   
    }
}
IEnumerator Ep()
{   
    this.EpeeSoldat.SetActive(false);
    EpeeUI.SetActive(true);
    BriqueEpee.SetActive(true);
    yield return new WaitForSeconds(2.2f);
    BriqueEpeeF.SetActive(true);
    BriqueEpee.SetActive(false);

}
}
