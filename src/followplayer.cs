using UnityEngine;

public class followplayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;

    // Update is called once per frame
    void Update()
    {
        // Runs every frame with a fixed world-space offset, so the camera never rotates with the
        // player.
        transform.position = player.position + offset;
    }
}
