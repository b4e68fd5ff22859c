/*
 * Lets the pointer drag a UI element and, once any drag has ended, logs each physics frame it
 * overlaps a trigger tagged CaseSoeur.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Drag1 : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    RectTransform rectTransform;
    public GameObject Slot;
    bool Case;

    void Awake() {
    rectTransform = GetComponent<RectTransform>();
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public  void OnDrag(PointerEventData eventData)
    {
        // Moves the element by the pointer's movement since the last drag event.
        rectTransform.anchoredPosition += eventData.delta;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Nothing sets this back to false, so every later overlap logs.
        Case = true;

        Debug.Log("end");
    }

    private void OnTriggerStay2D(Collider2D Target)
    {
        if (Case == true)
        {
            if ( Target.tag == "CaseSoeur") {
                  Debug.Log("Pose");
            }
           
        }
    }
}
