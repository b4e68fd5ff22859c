/*
 * Recomputes the public CameraState every frame. It is true only when CameraPlayer is active and
 * none of the four UG objects nor Forge is active.
 */
using UnityEngine;

public class CameraB : MonoBehaviour
{
    
    public GameObject CameraPlayer;
    public GameObject SoeurUG;
    public GameObject SoldatUG;
    public GameObject EsclaveUG;
    public GameObject ForgeronUG;
    public GameObject Forge;
    public bool CameraState;
   


    void Update()
    {
        // For example, with CameraPlayer and SoeurUG both active, this block gives true and the
        // next check turns it to false.
        if (CameraPlayer.activeInHierarchy)
        {
            CameraState = true;
        }
        else
        {
            CameraState = false;
        }
        if (ForgeronUG.activeInHierarchy || SoeurUG.activeInHierarchy || SoldatUG.activeInHierarchy || EsclaveUG.activeInHierarchy || Forge.activeInHierarchy)
        {
            CameraState = false;
        }
        else if (CameraPlayer.activeInHierarchy)
        {
            CameraState = true;
        }
    }
}
