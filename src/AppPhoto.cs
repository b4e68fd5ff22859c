/*
 * Runs the player's photo and information overlay. Trigger enter and exit show or hide a button
 * for each tag. Pressing C inside a tagged trigger toggles that tag's image and text pair, and the
 * Completed methods close a pair and give the player back its body and camera. One AppOuvert flag
 * is shared by every panel toggle and by Photo, and Update calls Photo on the same C press. Update
 * also hides Outils while any MondeDesMorts world is active.
 */
using UnityEngine;

public class AppPhoto : MonoBehaviour
{
    public GameObject Senateur;
    public GameObject SenateurImage;
    public GameObject AppareilPhoto;
    public GameObject Loupe;
    public GameObject MondeDesMortsSoeur;
    public GameObject MondeDesMortsSoldat;
    public GameObject MondeDesMortsForgeron;
    public GameObject MondeDesMortsEsclave;
    public GameObject Outils;

    public GameObject ButtonForge;
    public GameObject ButtonGuerrier;
    public GameObject ButtonSoldat;
    public GameObject ButtonSoeur;
    public GameObject ButtonEsclave;
    public GameObject ButtonForgeron;

    public GameObject pLayerManager;
    public GameObject CamPlayer;
    public GameObject CorpsPlayer;
   
    public GameObject ImageSoldat;
    public GameObject ImageSoeur;
    public GameObject ImageEsclave;
    public GameObject ImageForgeron;
    public GameObject ImageForge;
    public GameObject ImageGuerrier;
    public GameObject TextSoldat;
    public GameObject TextSoeur;
    public GameObject TextEsclave;
    public GameObject TextForgeron;
    public GameObject TextForge;
    public GameObject TextGuerrier;

    /// <summary>
    /// Set once SenateurImage has been seen active during a Senateur stay and never cleared here,
    /// so the Senateur swap below can happen only after that.
    /// </summary>
    private bool Sena;
    /// <summary>
    /// True while some panel is open; all six toggles and Photo share it, and it records that a
    /// panel is open, not which one.
    /// </summary>
    private bool AppOuvert;
    private bool Always = true;
    
    /// <summary>
    /// Runs on each physics step while overlapping; since a collider has one tag, at most one of
    /// the tag blocks matches.
    /// </summary>
    void OnTriggerStay (Collider Target)
{
        if (Target.tag == "Senateur")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                pLayerManager.SetActive(true);
            }
            // If SenateurImage is inactive in this step, the else branch hides pLayerManager
            // again, undoing an E press made in the same call.
            if (SenateurImage.activeInHierarchy)
            {
                Sena = true;
            }
            else
            { 
                pLayerManager.SetActive(false);
                // Reached on a step after SenateurImage closes, provided it was seen open earlier:
                // Senateur is hidden and AppareilPhoto and Loupe are shown.
                if (Sena == true)
                {
                    Senateur.SetActive(false);
                    AppareilPhoto.SetActive(true);
                    Loupe.SetActive(true);
                }
            }
        }
        // Each C toggle flips AppOuvert, and Update also calls Photo for the same key press, so
        // Photo's result depends on whether the toggle ran first.
        if (Target.tag == "Forge")
        {
            if (Input.GetKeyDown(KeyCode.C))
            {
                Forge();
            }

        }
        if (Target.tag == "Esclave")
        {
            if (Input.GetKeyDown(KeyCode.C))
            {
                Esclave();
            }

        }
        if (Target.tag == "Soldat")
        {
            if(Input.GetKeyDown(KeyCode.C))
            {
                Soldat();
            }
        }
        if (Target.tag == "Forgeron")
        {
            if (Input.GetKeyDown(KeyCode.C))
            {
                Forgeron();
            }

        }
        if (Target.tag == "Soeur")
        {
            if (Input.GetKeyDown(KeyCode.C))
            {
                Soeur();
            }
        }
     
}
    /// <summary>
    /// Hides the button for the tag being left, with Statue mapping to ButtonGuerrier; panels
    /// opened with C stay open after leaving.
    /// </summary>
    void OnTriggerExit (Collider Target)
{   
    if(Target.tag == "Soldat")
    {
        ButtonSoldat.SetActive(false);
    }
    if(Target.tag == "Soeur")
    {
        ButtonSoeur.SetActive(false);
    }
    if(Target.tag == "Forgeron")
    {
        ButtonForgeron.SetActive(false);
    }
    if(Target.tag == "Esclave")
    {
        ButtonEsclave.SetActive(false);
    }
    if(Target.tag == "Forge")
    {
        ButtonForge.SetActive(false);
    }
    if(Target.tag == "Statue")
    {
        ButtonGuerrier.SetActive(false);
    }
}
/// <summary>
/// Shows one button for each tag, matching OnTriggerExit case by case.
/// </summary>
void OnTriggerEnter (Collider Target)
{
    if(Target.tag == "Soldat")
    {
        ButtonSoldat.SetActive(true);
    }
    if(Target.tag == "Forgeron")
    {
        ButtonForgeron.SetActive(true);
    }
    if(Target.tag == "Soeur")
    {
        ButtonSoeur.SetActive(true);
    }
    if(Target.tag == "Esclave")
    {
        ButtonEsclave.SetActive(true);
    }
    if(Target.tag == "Forge")
    {
        ButtonForge.SetActive(true);
    }
    if(Target.tag == "Statue")
    {
        ButtonGuerrier.SetActive(true);
    }
}

/// <summary>
/// Branches on AppOuvert but never changes it: with no panel open it shows pLayerManager and hides
/// the player's body and camera, otherwise it restores them.
/// </summary>
public void Photo()
{
    if (AppOuvert == false)
    {
        pLayerManager.SetActive(true);
        CorpsPlayer.SetActive(false);
        CamPlayer.SetActive(false);
    }
    else
    {   
        pLayerManager.SetActive(false);
        CorpsPlayer.SetActive(true);
        CamPlayer.SetActive(true);
    }
}
/// <summary>
/// Each Completed method closes one panel, restores the body and camera, hides pLayerManager and
/// clears AppOuvert whatever its prior value.
/// </summary>
public void CompletedForgeron()
{
        pLayerManager.SetActive(false);
        CorpsPlayer.SetActive(true);
        CamPlayer.SetActive(true);
        ImageForgeron.SetActive(false);
        TextForgeron.SetActive(false);
        AppOuvert = false;
}
public void CompletedSoeur()
{
        pLayerManager.SetActive(false);
        CorpsPlayer.SetActive(true);
        CamPlayer.SetActive(true);
        ImageSoeur.SetActive(false);
        TextSoeur.SetActive(false);
        AppOuvert = false;
}
public void CompletedSoldat()
{
        pLayerManager.SetActive(false);
        CorpsPlayer.SetActive(true);
        CamPlayer.SetActive(true);
        ImageSoldat.SetActive(false);
        TextSoldat.SetActive(false);
        AppOuvert = false;
}
public void CompletedEsclave()
{
        pLayerManager.SetActive(false);
        CorpsPlayer.SetActive(true);
        CamPlayer.SetActive(true);
        ImageEsclave.SetActive(false);
        TextEsclave.SetActive(false);
        AppOuvert = false;
}
    /// <summary>
    /// Shows its pair when AppOuvert is false. When the flag is true it hides its own pair even if
    /// another panel set the flag, so with Forge open, Soldat() leaves Forge visible and clears
    /// AppOuvert.
    /// </summary>
    public void Soldat()
    {
        if (AppOuvert == false)
        {
        ImageSoldat.SetActive(true);
        TextSoldat.SetActive(true);
        AppOuvert = true;
        }
        else 
        {
        ImageSoldat.SetActive(false) ;
        TextSoldat.SetActive(false);
        AppOuvert = false;
        }


    }
    public void Soeur()
    {
        if (AppOuvert == false)
        {
        ImageSoeur.SetActive(true);
        TextSoeur.SetActive(true);
        AppOuvert = true;
        }
        else 
        {
        ImageSoeur.SetActive(false);
        TextSoeur.SetActive(false);
        AppOuvert = false;
        }
        
    }
    public void Forgeron()
    {

        if (AppOuvert == false)
        {
        ImageForgeron.SetActive(true);
        TextForgeron.SetActive(true);
        AppOuvert = true;
        }
        else
        {
        ImageForgeron.SetActive(false);
        TextForgeron.SetActive(false);
        AppOuvert = false;
        }
    }
    
    public void Esclave()
    {
        if (AppOuvert == false)
        {
        ImageEsclave.SetActive(true);
        TextEsclave.SetActive(true);
        AppOuvert = true;
        }
        else 
        {
        ImageEsclave.SetActive(false);
        TextEsclave.SetActive(false);
        AppOuvert = false;
        } 
    }
    public void Forge()
    {
        if (AppOuvert == false)
        {
            ImageForge.SetActive(true);
            TextForge.SetActive(true);
            AppOuvert = true;
        }
        else
        {
            ImageForge.SetActive(false);
            TextForge.SetActive(false);
            AppOuvert = false;
        }
    }
    public void Guerrier()
    {
        if (AppOuvert == false)
        {
            ImageGuerrier.SetActive(true);
            TextGuerrier.SetActive(true);
            AppOuvert = true;
        }
        else
        {
            ImageGuerrier.SetActive(false);
            TextGuerrier.SetActive(false);
            AppOuvert = false;
        }
    }
    /// <summary>
    /// Runs every frame, so any change to Outils made elsewhere is overridden here on the next
    /// frame.
    /// </summary>
    void Update()
    {
        if (MondeDesMortsEsclave.activeInHierarchy || MondeDesMortsForgeron.activeInHierarchy || MondeDesMortsSoeur.activeInHierarchy || MondeDesMortsSoldat.activeInHierarchy)
        {
            Outils.SetActive(false);
        }
        else
        {
            Outils.SetActive(true);
        }
        // C calls Photo every frame the key goes down, whether or not the player is in a trigger.
        if (Input.GetKeyDown(KeyCode.C))
        {
            Photo();
        }
    }
}
