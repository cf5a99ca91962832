/*
 * Its public StartGame method loads the "Play" scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startbutton : MonoBehaviour
{
    public void StartGame()
    {
        SceneManager.LoadScene("Play");
    }
}
