/*
 * Ends a run at most once, then reloads the active scene by name two seconds later; the flag stops
 * repeated game-over calls from scheduling more reloads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Manager : MonoBehaviour
{
    bool gameHasEnded = false;

    public void completelevel()
    {
        Debug.Log("level completed");
    }
    
    public void gameover()
    {
        if (gameHasEnded == false)
        {
            gameHasEnded = true;
            Debug.Log("GAME OVER");
            // Invoke looks up Restart by its name string, so renaming the method breaks the
            // reload.
            Invoke("Restart", 2f);
        }
    }

    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
