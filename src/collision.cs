/*
 * Handles the player's collisions: an obstacle-tagged hit disables movement and calls game over,
 * an object named trigger shows the level-complete UI, and landing on Ground can add a jump.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class collision : MonoBehaviour
{
    public playermovement movement;
    public Rigidbody box;
    public GameObject completelevelUI;

    public void completelevel()
    {
        completelevelUI.SetActive(true);
    }
    
    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "obstacle")
        {
            movement.enabled = false;
            FindObjectOfType<Manager>().gameover();
        }

        if (collisionInfo.collider.name == "trigger")
        {
            completelevel();   
            Debug.Log("levelcompleted");

        }
        
        
        if (collisionInfo.collider.name == "Ground")
        {

            // Checked only on the frame contact begins, so up must already be held when landing.
            if (Input.GetKey("up"))
            {
                box.AddForce(0 * Time.deltaTime, 500 * Time.deltaTime, 0, ForceMode.Impulse);
            }
            
        }
    
    }
  
}
