/*
 * Swaps between two button objects as this object's trigger collider meets tagged objects.
 * AnimButtonF is shown at start. Entering a trigger tagged Soeur, Esclave, Forgeron, Soldat,
 * Forge, Livre or Aller shows AnimButtonT instead, and leaving one of them restores AnimButtonF.
 * No count of overlaps is kept, so leaving one tagged object while still inside another brings
 * AnimButtonF back.
 */
using UnityEngine;

public class AnimPhoto : MonoBehaviour
{
    public GameObject AnimButtonF;
    public GameObject AnimButtonT;

    /// <summary>
    /// Sets the starting pair so exactly one of the two buttons is visible before any trigger
    /// event.
    /// </summary>
    void Start()
    {
        AnimButtonF.SetActive(true);
        AnimButtonT.SetActive(false);
    }
    /// <summary>
    /// Each tag check is a separate if, but a collider has one tag, so at most one branch runs;
    /// unlisted tags leave both buttons as they are.
    /// </summary>
    void OnTriggerEnter(Collider Target)
    {
        if (Target.tag == "Soeur")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
        if (Target.tag == "Esclave")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
        if (Target.tag == "Forgeron")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
        if (Target.tag == "Soldat")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
        if (Target.tag == "Forge")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
        if (Target.tag == "Livre")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
        if (Target.tag == "Aller")
        {
            AnimButtonT.SetActive(true);
            AnimButtonF.SetActive(false);
        }
    }
    /// <summary>
    /// Uses the same seven tags as OnTriggerEnter in a different order; the order has no effect
    /// because every branch sets the same final state.
    /// </summary>
    void OnTriggerExit(Collider Target)
    {
        if (Target.tag == "Soldat")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }
        if (Target.tag == "Esclave")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }
        if (Target.tag == "Soeur")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }
        if (Target.tag == "Forgeron")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }
        if (Target.tag == "Forge")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }
        if (Target.tag == "Livre")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }
        if (Target.tag == "Aller")
        {
            AnimButtonT.SetActive(false);
            AnimButtonF.SetActive(true);
        }

    }
}
