/*
 * Touching a world flower with a free hand shows its held copy (Vert, Bleu, Rouge or Jaune) and
 * hides the world flower, while a busy hand shows MainPrise instead. Update recomputes the
 * free-hand flag every frame from the four held copies. Reaching the forge deposits held flowers
 * only after forge() has set Poser.
 */
using UnityEngine;

/// <summary>
/// Carries one flower at a time to the forge. MainLibre means the hand is free; it is true unless a
/// carried flower object is active.
/// </summary>
public class Fleurs : MonoBehaviour
{
    /// <summary>
    /// World flowers, hidden when picked up.
    /// </summary>
    public GameObject FleurVert;
    public GameObject FleurBleu;
    public GameObject FleurRouge;
    public GameObject FleurJaune;
    public GameObject Tige;
    /// <summary>
    /// Forge slots, shown when a held flower is deposited.
    /// </summary>
    public GameObject ForgeVert;
    public GameObject ForgeBleu;
    public GameObject ForgeRouge;
    public GameObject ForgeJaune;
    /// <summary>
    /// Held copies; whichever is active marks what the hand carries.
    /// </summary>
    public GameObject Vert;
    public GameObject Bleu;
    public GameObject Rouge;
    public GameObject Jaune;
    public GameObject UIV;
    public GameObject UIB;
    public GameObject UIR;
    public GameObject UIJ;
    public GameObject MainPrise;
    bool MainLibre = true;
    /// <summary>
    /// Set by forge() and never cleared in this class, so after one call every later forge entry
    /// deposits.
    /// </summary>
    bool Poser;
    public void forge()
    {
        Poser = true;
    }
    void Start()
    {
        FleurVert.SetActive(true);
        FleurBleu.SetActive(true);
        FleurRouge.SetActive(true);
        FleurJaune.SetActive(true);
        // Tige starts hidden; nothing here shows it.
        Tige.SetActive(false);
    }
    void OnTriggerEnter(Collider Target)
    {
        // Entering the forge moves every carried flower onto it; Update then frees the hand, E or not.
        if (Target.tag == "Forge")
        {
            // Without a prior forge() call, entering the forge leaves held flowers in hand.
            if (Poser == true)
            {
                if (Vert.activeInHierarchy == true)
                {
                    Vert.SetActive(false);
                    ForgeVert.SetActive(true);
                    if (Input.GetKeyDown(KeyCode.E))
                    {
                        MainLibre = true;
                    }
                }
                if (Bleu.activeInHierarchy == true)
                {
                    Bleu.SetActive(false);
                    ForgeBleu.SetActive(true);
                    if (Input.GetKeyDown(KeyCode.E))
                    {
                        MainLibre = true;
                    }
                }
                if (Rouge.activeInHierarchy == true)
                {
                    Rouge.SetActive(false);
                    ForgeRouge.SetActive(true);
                    if (Input.GetKeyDown(KeyCode.E))
                    {
                        MainLibre = true;
                    }
                }

                if (Jaune.activeInHierarchy == true)
                {
                    Jaune.SetActive(false);
                    ForgeJaune.SetActive(true);
                    if (Input.GetKeyDown(KeyCode.E))
                    {
                        MainLibre = true;
                    }
                }
            }
        }
        if (Target.tag == "FleurVert")
        {
            // Example: holding Vert, touching FleurBleu finds MainLibre false, shows MainPrise and
            // leaves the blue flower in place.
            if (MainLibre == true)
            {
                Vert.SetActive(true);
                FleurVert.SetActive(false);
            }
            else
            {
                // MainPrise is only shown here; this class never hides it.
                MainPrise.SetActive(true);
            }
        }
        if (Target.tag == "FleurBleu")
        {
            if (MainLibre == true)
            {
                Bleu.SetActive(true);
                FleurBleu.SetActive(false);
            }
            else
            {
                MainPrise.SetActive(true);
            }
        }
        if (Target.tag == "FleurRouge")
        {
            if (MainLibre == true)
            {
                Rouge.SetActive(true);
                FleurRouge.SetActive(false);
            }
            else
            {
                MainPrise.SetActive(true);
            }
        }
        if (Target.tag == "FleurJaune")
        {
            if (MainLibre == true)
            {
                Jaune.SetActive(true);
                FleurJaune.SetActive(false);
            }
            else
            {
                MainPrise.SetActive(true);
            }
        }
    }
    void Update()
    {
        // Starts from true each frame, then any active held copy sets it false; with none held the
        // hand counts as free.
        MainLibre = true;
        if (Vert.activeInHierarchy == true)
        {
            MainLibre = false;
        }
        if(Bleu.activeInHierarchy == true)
        {
            MainLibre = false;
        }
        if(Rouge.activeInHierarchy == true)
        {
            MainLibre = false;
        }
        if(Jaune.activeInHierarchy == true)
        {
            MainLibre = false;
        }
    }
}
