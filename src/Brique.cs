/*
 * Hides its own object about 2.6 seconds after it becomes active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Brique : MonoBehaviour
{
    

    void Update()
    {
        if (this.gameObject.activeInHierarchy)
        {
            // A new timer starts each active frame; the first one to end hides the object.
            StartCoroutine("Info");
        }
    }
    IEnumerator Info()
    {
        yield return new WaitForSeconds(2.6f);
        this.gameObject.SetActive(false);
    }
}
