/*
 * Runs a sword sequence. While fin is true and EpeeTrue is active, E in a Statue trigger waits 2.4
 * seconds, then swaps EpeeTrue for EpeeAnim, enables ShingEpee and clears fin. While EpeeAnim is
 * active, Update keeps starting Sword, which after 2.1 seconds replaces it with EpeeFinal. An
 * Epee-tagged trigger then shows EpeeUI and Brique, and AnimationPlayer reads fin to allow PullUp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EpeeSoldat : MonoBehaviour
{
    public GameObject EpeeTrue;
    public GameObject EpeeFalse;
    public GameObject EpeeAnim;      
    public GameObject EpeeFinal;
    public GameObject EpeeUI;
    public GameObject Brique;
    public AudioSource ShingEpee;
    public bool  fin;

    // Start is called before the first frame update
    void Start()
    {   
        EpeeTrue.SetActive(true);
        EpeeFalse.SetActive(false);  
       
    }

    void OnTriggerStay (Collider Target)
    {
        // fin is cleared only when SwordAnim's wait ends, so further E presses during those 2.4
        // seconds start more coroutines.
        if (EpeeTrue.activeInHierarchy && fin == true)
        {
            if (Input.GetKeyDown(KeyCode.E) && Target.tag == "Statue")
            {
                StartCoroutine(SwordAnim());
            }
        }
        
    }
    IEnumerator SwordAnim()
    {
        yield return new WaitForSeconds(2.4f);
        EpeeTrue.SetActive(false);
        EpeeAnim.SetActive(true);
        ShingEpee.enabled= (true);
        this.fin = false;
        
    }
    void Update()
    {
        // A new Sword coroutine starts every frame EpeeAnim is active; the activeInHierarchy check
        // inside Sword lets only the first to finish do the swap.
        if (EpeeAnim.activeInHierarchy)
        {
            StartCoroutine(Sword());   
        }
    }
    IEnumerator Sword()
    {
        yield return new WaitForSeconds(2.1f);
        if (EpeeAnim.activeInHierarchy)
        {
            EpeeAnim.SetActive(false);
            EpeeFinal.SetActive(true);
        }
    }
    /// <summary>
    /// Reacts to the other collider's tag only; EpeeFinal's own state is not checked first.
    /// </summary>
    void OnTriggerEnter(Collider Target)
    {
        if (Target.tag == "Epee")
        {
            EpeeFinal.SetActive(false);
            EpeeUI.SetActive(true);
            Brique.SetActive(true); 
        }
    }
    
  
}
