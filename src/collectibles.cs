/*
 * Destroys this pickup when an object tagged Player enters its trigger collider.
 */
using UnityEngine;

public class collectibles : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
            Destroy(gameObject);
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
    }
}
