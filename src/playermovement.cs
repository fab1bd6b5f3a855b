/*
 * Drives the player each frame with a steady forward force and arrow-key sideways pushes; it jumps
 * while low, calls game over below y -1 and loads the next scene past z 500.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playermovement : MonoBehaviour
{
  public Rigidbody rb;
  bool jump;

  public float ForwardForce;
  public float jumpforce;
    
  void Update()
  { 
    rb.AddForce(0,0, ForwardForce * Time.deltaTime);

    if (Input.GetKey("right"))
    {
      rb.AddForce(50 * Time.deltaTime, 0, 0 * Time.deltaTime, ForceMode.VelocityChange);
    }

    if (Input.GetKey("left"))
    {
      rb.AddForce(-50 * Time.deltaTime, 0, 0 * Time.deltaTime, ForceMode.VelocityChange);
    }

    if (rb.position.y < -1f)
    {
      FindObjectOfType<Manager>().gameover();
    }

    // Allows repeated upward pushes on each frame up is held until y reaches 1.5.
    if (rb.position.y < 1.5f)
    {
      if (Input.GetKey("up"))
      {
        rb.AddForce(0, jumpforce * Time.deltaTime, 0, ForceMode.VelocityChange);
      }
    }

    if (rb.position.z > 500)
    {
      SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    
  }
}
