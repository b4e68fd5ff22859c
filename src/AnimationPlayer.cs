/*
 * Drives this object's Animator from keyboard input. On every physics step, IsWalking is set from
 * whether any ZQSD or arrow key is held. Inside a trigger, E plays PullUp at a Statue or Kick at a
 * Forge. PullUp also needs the fin flag of the linked EpeeSoldat. PlayerManager is shown during
 * the pull and hidden again 6.5 seconds after E is released.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimationPlayer : MonoBehaviour
{
    Animator Anima;
    
    public GameObject PlayerManager;
    public EpeeSoldat fin;
    public bool marche;

    void Start()
    {
        // Fetched once; without an Animator on this object the SetBool calls below throw.
        Anima = GetComponent<Animator>();
        
    }
    void FixedUpdate()
    {
        
           // marche is recomputed on every physics step from held keys, so a value set on it from
           // elsewhere lasts only until the next step.
           if (Input.GetKey(KeyCode.Z)||Input.GetKey(KeyCode.S) ||Input.GetKey(KeyCode.Q) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.UpArrow)|| Input.GetKey(KeyCode.DownArrow)|| Input.GetKey(KeyCode.LeftArrow)|| Input.GetKey(KeyCode.RightArrow)) 
            {
                marche = true;
            }
            else 
            {
                marche = false;
            }

        if (marche == true)
            {
                Anima.SetBool("IsWalking", true);
            }
            else
            {
                Anima.SetBool("IsWalking", false);
            }
    }
    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "Statue" && fin != null)
        {

            // Needs both the E press and EpeeSoldat.fin; PullUp stays true until PullManager
            // clears it.
            if (Input.GetKeyDown(KeyCode.E) && fin.fin)
                {   
                    Anima.SetBool("PullUp", true);
                    PlayerManager.SetActive(true);
                }
            // Releasing E starts PullManager even if PullUp was never set, since only fin != null
            // is checked for this branch.
            if (Input.GetKeyUp(KeyCode.E))
                {
                    StartCoroutine (PullManager());
                }

        }
        if (Target.tag == "Forge")
        {
            if (Input.GetKeyDown(KeyCode.E))
                {
                    Anima.SetBool("Kick", true);
                    
                }
            if (Input.GetKeyUp(KeyCode.E))
                {
                    Anima.SetBool("Kick", false);

                }
        }
        
    }



    /// <summary>
    /// Clears PullUp at once, then waits 6.5 seconds before hiding PlayerManager; each release of E
    /// starts another instance.
    /// </summary>
    IEnumerator PullManager()
    {
        Anima.SetBool("PullUp", false);
        yield return new WaitForSeconds(6.5f);
        PlayerManager.SetActive(false);
    }

}
