/*
 * Closes the application when OnQuit is called, such as from a button.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
    public void OnQuit(){
        Application.Quit();
    }
}
