using UnityEngine;

/// <summary>
/// Empty behaviour with no fields; attaching it changes nothing at runtime.
/// </summary>
public class Win : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
