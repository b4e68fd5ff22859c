/*
 * Prints "enter" to the console on every frame the mouse stays over this object's collider.
 */
using UnityEngine;

public class Description : MonoBehaviour
{
    void OnMouseOver()
    {
        print("enter");
        
    }
}
