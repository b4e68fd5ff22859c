/*
 * Shows Dialogue the first frame this object is active; the only flag stops it from repeating.
 */
using UnityEngine;

public class PenseEPI : MonoBehaviour
{
    public GameObject Dialogue;
    bool only = true;
    void Update()
    {
        if (only == true && this.gameObject.activeInHierarchy)
        {
            Dialogue.SetActive(true);
            only = false;
        }
    }
}
