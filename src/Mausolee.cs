/*
 * Swaps the wall and curtain from their AV objects to their AP objects once FinEgnime becomes
 * active. Also loads the Mausolet scene when this object enters a trigger tagged Mausolet.
 */
using UnityEngine;

public class Mausolee : MonoBehaviour
{
    public GameObject MurAV;
    public GameObject MurAP;
    public GameObject RideauAV;
    public GameObject RideauAP;
    public GameObject FinEgnime;

    // Start is called before the first frame update
    void Start()
    {
        MurAV.SetActive(true);
        MurAP.SetActive(false);
        RideauAV.SetActive(true);
        RideauAP.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, and nothing here swaps back, so the AP state holds even if
        // FinEgnime is later hidden.
        if(FinEgnime.activeInHierarchy == true)
        {
            RideauAP.SetActive(true);
            RideauAV.SetActive(false);
            MurAP.SetActive(true);
            MurAV.SetActive(false);
        }
        
    }
    void OnTriggerEnter(Collider Target)
    {
        if (Target.tag == "Mausolet")
            {
                // Loading by name needs the scene to be included in the build settings.
                UnityEngine.SceneManagement.SceneManager.LoadScene("Mausolet");
            }
    }
}
