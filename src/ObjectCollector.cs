/*
 * Destroys any object tagged "Folha" that enters this trigger.
 */
using UnityEngine;

public class ObjectCollector : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Folha")
        {
            Destroy(target.gameObject);
        }
    }
}
