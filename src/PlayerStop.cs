/*
 * Holds the player still for 7.5 seconds after start: PlayerManager is shown and PlayerMouve
 * disabled until the coroutine hides PlayerManager. After that, every frame enables PlayerMouve
 * exactly when PlayerManager is inactive, so showing PlayerManager from anywhere also freezes
 * movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerStop : MonoBehaviour
{
    public GameObject PlayerManager;
    public PlayerMouve playerMouve;
    void Start()
    {
        PlayerManager.SetActive(true);
        playerMouve.enabled = false;
        // True right after SetActive(true) unless a parent of PlayerManager is inactive, in which
        // case the timed release never starts.
        if (PlayerManager.activeInHierarchy)
        {
            StartCoroutine(StartCoroutin());
        }

    }

    void Update()
    {
        if (PlayerManager.activeInHierarchy)
        {
            playerMouve.enabled = false;
        }
        else
        {
            playerMouve.enabled = true;
        }
    }


    IEnumerator StartCoroutin()
    {
                 
       yield return new WaitForSeconds(7.5f);
       PlayerManager.SetActive(false);
       playerMouve.enabled = true;
    }
    
}
