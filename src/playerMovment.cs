/*
 * Moves the player horizontally at vel units per second when playerLoop calls its walk methods,
 * and reacts to collisions by tag. Hitting a Wall plays a sound, reverses the walking direction
 * held in playerLoop, and triples vel while it is under 30. Landing on Ground re-enables jumping,
 * and touching the princess loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class playerMovment : MonoBehaviour
{
    Vector2 pos;
    public float vel;
    public playerLoop script;
    public bool isGrounded = true;
    public AudioSource jumpFail;
    public void walkRight()
    {
        pos = transform.position;
        pos.x += vel * Time.deltaTime;
        transform.position = pos;
    }
    public void walkLeft()
    {
        pos = transform.position;
        pos.x -= vel * Time.deltaTime;
        transform.position = pos;
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Wall")
        {
            // For example, a speed of 5 becomes 15, then 45, and then stops growing.
            if (vel < 30)
                vel *= 3;
            
            jumpFail.Play();
            if (script.isMovingRight)
            {
                script.isMovingRight = false;
                script.isMovingLeft = true;
            }
            else if (script.isMovingLeft)
            {

                script.isMovingRight = true;
                script.isMovingLeft = false;
            }
        }

        if (collision.gameObject.tag == "Ground")
            isGrounded = true;
        if ( collision.gameObject.tag == "princess")
            SceneManager.LoadScene(2);
    }

}
