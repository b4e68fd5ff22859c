using UnityEngine;
using TMPro;

public class Bug : MonoBehaviour
{
    public GameObject Text1;
    public GameObject Text2;

    // Update is called once per frame

    void Update()
    {
        // When both texts are active, Text1 wins and Text2 is hidden.
        if (Text1.activeInHierarchy && Text2.activeInHierarchy)
        {
            Text2.SetActive(false);
        }
    }
}
