/*
 * PlayLoading starts loading the Game scene asynchronously; Quitter closes the application in a
 * built player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadScene : MonoBehaviour
{
    public void PlayLoading()
    {
        SceneManager.LoadSceneAsync("Game");
    }
    public void Quitter()
    {
        Application.Quit();
    }



}
