/*
 * Entering this object's trigger collider makes the assigned Manager log level completion.
 */
using UnityEngine;

public class trigger : MonoBehaviour
{
    public Manager gamemanager;

    void OnTriggerEnter()
    {
        gamemanager.completelevel();
    }
}
