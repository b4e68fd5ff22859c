/*
 * Keeps this object at a fixed Offset from Target, updated in LateUpdate after Target has moved.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour
{

    public Transform Target;
    public Vector3 Offset;
   
    void LateUpdate()
    {
        transform.position = Target.position + Offset;
    }





}
