/*
 * Menu actions: PlayGame loads the scene after the active one in build order, and QuitGame closes
 * the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public  void PlayGame()
    {
        Debug.Log("Hello: " + gameObject.name);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public  void QuitGame()
    {
        Debug.Log("Hello: " + gameObject.name);
        Application.Quit();
    }
}
