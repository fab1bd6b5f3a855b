/*
 * Logs and quits the application; Application.Quit is ignored inside the Unity editor.
 */
using UnityEngine;

public class buttonscript : MonoBehaviour
{
    public void quit()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
