/*
 * Opens the inventory panel when the player presses I, by activating the Inventaire object
 * assigned to this component.
 */
using UnityEngine;

public class Items : MonoBehaviour
{

    public GameObject Inventaire;
    public GameObject FleurBleue;
    public GameObject FleurVert;
    public GameObject FleurRouge;
    public GameObject FleurDoree;
    public GameObject TeinteBleue;
    public GameObject TeinteVerte;
    public GameObject TeinteRouge;
    public GameObject TeinteDoree;

    // Update is called once per frame
    void Update()
    {
       
         if (Input.GetKeyDown(KeyCode.I))
            {
                Inventaire.SetActive(true);
            }
    }



}
