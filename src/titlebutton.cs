/*
 * Its public StartGame method loads the "Start" scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class titlebutton : MonoBehaviour
{
    public void StartGame()
    {
        SceneManager.LoadScene("Start");
    }
}
