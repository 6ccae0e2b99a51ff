/*
 * Turns keyboard input into player movement each frame, calling walk methods on playerMovment and
 * sharing its vel and isGrounded fields. That component flips the direction flags here on wall
 * hits. Releasing an arrow key starts continuous walking, and holding Space for one second arms a
 * jump.
 */
using UnityEngine;

public class playerLoop : MonoBehaviour
{
    public bool isMovingRight = false;
    public bool isMovingLeft = false;
    public playerMovment playerScript;
    public GameObject playerObj;
    public Rigidbody2D rigidBody;
    Quaternion rotation = Quaternion.identity;
    float jumpTimer = 0;
    private bool canJump = true;
    private float oldVel;

    public AudioSource jumpStart;
    public AudioSource jumpMid;
    public AudioSource jumpEnd;
    public AudioSource jumpFail;
    void Start()
    {
        // Remembers the starting speed, since wall collisions in playerMovment can triple vel.
        oldVel = playerScript.vel;
    }
    // Update is called once per frame
    void Update()
    {
        playerObj.transform.rotation = rotation;
        walk();

        // Pressing both arrows in the same frame is ignored, while pressing exactly one halts
        // walking and undoes any speed-up.
        if (Input.GetKeyDown(KeyCode.RightArrow) ^ Input.GetKeyDown(KeyCode.LeftArrow))
        {
            playerScript.vel = oldVel;
            isMovingLeft = false;
            isMovingRight = false;
        }


        if (Input.GetKeyDown(KeyCode.Space))
        {
            jumpStart.Play();
            // Space must stay held for one second of frame time before the jump is armed.
            jumpTimer = 1;
        }

        if (jumpTimer > 0)
        {
            jumpTimer -= Time.deltaTime;
            if (Input.GetKeyUp(KeyCode.Space))
            {
                jumpTimer = 0;
                jumpFail.Play();
                // Returning skips the jump check below, so an early release never jumps.
                return;
            }
            if (jumpTimer < 0)
            {
                canJump = true;
                jumpTimer = 0;
                jumpMid.Play();
            }
        }

        if (canJump && playerScript.isGrounded && Input.GetKeyUp(KeyCode.Space))
        {
            
            // A jump only fires while standing still; a release while walking disarms the jump.
            if (!isMovingLeft & !isMovingRight)
            {
                rigidBody.AddForce(Vector2.up * 3200f, ForceMode2D.Impulse);
                canJump = false;
                playerScript.isGrounded = false;
                jumpEnd.Play();
            }
            else
            {
                canJump = false;
                jumpFail.Play();
            }                
        }
            
    }
    void walk()
    {
        // Direction is latched only while idle, so an arrow release during a walk is ignored.
        if (!isMovingLeft & !isMovingRight)
        {
            if (Input.GetKeyUp(KeyCode.RightArrow))
            {

                isMovingRight = true;
            }
            else if (Input.GetKeyUp(KeyCode.LeftArrow))
                isMovingLeft = true;
        }
        if (isMovingRight)
            playerScript.walkRight();
        else if (isMovingLeft)
            playerScript.walkLeft();
    }
}
