/*
 * Loads the next scene by build index, for example from index 0 to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class starrtgame : MonoBehaviour
{
    public void startgame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
