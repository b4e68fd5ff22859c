/*
 * Typewriter dialogue box: TypeLine appends one character of the current line every TextSpeed
 * seconds, and any key press either finishes the line at once or, when it is already complete,
 * advances. After the last line Re is hidden and Index reset, with PlayerManager left active only
 * when camState is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
public class Dialogue : MonoBehaviour
{
    public TextMeshProUGUI TextComponent;
    public string[] Lines;
    public float TextSpeed;
    public GameObject Re;
    public GameObject PlayerManager;
    private int Index;
    public CameraB camState;
    // Start is called before the first frame update
    void Start()
    {
        // Lines needs at least one entry, since Update reads Lines[Index] from the first frame.
        TextComponent.text = string.Empty;
        StartDialogue();
        PlayerManager.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.anyKeyDown)
        {
            if (TextComponent.text == Lines[Index])
            {
                NextLine();
            }
            else
            {
                // Stopping first keeps the typing coroutine from appending after the full line is
                // written.
                StopAllCoroutines();
                TextComponent.text = Lines[Index];
            }
        }
    }
    void StartDialogue()
    {
        Index = 0;
        StartCoroutine(TypeLine());
    }
    IEnumerator TypeLine()
    {
        foreach (char C in Lines[Index].ToCharArray())
        {
            TextComponent.text += C;
            yield return new WaitForSeconds(TextSpeed);
        }
    }
    void NextLine()
    {
        if (Index < Lines.Length - 1)
        {
            Index++;
            TextComponent.text = string.Empty;
            StartCoroutine(TypeLine());
        }
        else
        {
            if (camState == null)
            {
                PlayerManager.SetActive(false);
                Re.SetActive(false);
                Index = 0;
            }
            else
            {
                PlayerManager.SetActive(true);
                Re.SetActive(false);
                Index = 0;
            }
        }
    }
}
