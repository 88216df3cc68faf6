/*
 * Moves the player sideways by a fixed amount each frame from the A and D keys, and applies one
 * jump force per landing on a Floor object. The first audio source is the movement sound and the
 * second is the landing sound.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    AudioSource[] sources;
    Rigidbody2D rbody2D;
    /// <summary>
    /// Counts the jumps made since the last Floor contact. Only 0 allows a jump.
    /// </summary>
    int jumpCount;
    float jumpForce = 300f;
    /// <summary>
    /// Units per frame, not per second, so the real speed depends on the frame rate set elsewhere.
    /// </summary>
    float speed;
    // Start is called before the first frame update
    void Start()
    {
        rbody2D = GetComponent<Rigidbody2D>();
        sources = gameObject.GetComponents<AudioSource>();
    }
    void Update()
    {
        idou();
    }
    private void idou()
    {
        // The jump goes along the object's current up axis, so a rotated object jumps at an angle.
        Vector3 vector = this.transform.up;
        //移動処理
        if (Input.GetKeyDown(KeyCode.D))
        {
            
            speed = 0.09f;
            if (jumpCount == 0)
            {
                sources[0].Play();
            }

        }
        else if (Input.GetKeyUp(KeyCode.D) && !Input.GetKey(KeyCode.A))
        {
            sources[0].Stop();
            speed = 0f;
        }
        else if (Input.GetKeyUp(KeyCode.D))
        {
            speed = -0.09f;
        }
        // The A block runs after the D block, so if both keys change in the same frame, A's result
        // wins.
        if (Input.GetKeyDown(KeyCode.A))
        {
            speed = -0.09f;
            if (jumpCount == 0)
            {
                sources[0].Play();
            }
        }
        else if (Input.GetKeyUp(KeyCode.A) && !Input.GetKey(KeyCode.D))
        {
            sources[0].Stop();
            speed = 0f;
        }
        else if (Input.GetKeyUp(KeyCode.A))
        {
            speed = 0.09f;
        }
        this.transform.Translate(speed, 0f, 0f, Space.World);
        // GetKey is true while Space is held, but jumpCount stops any further force until a Floor
        // collision resets it.
        if (Input.GetKey(KeyCode.Space) && jumpCount < 1)
        {
            sources[0].Stop();
            rbody2D.AddForce(vector * jumpForce);
            jumpCount += 1;
        }
        
    }
    void OnCollisionEnter2D(UnityEngine.Collision2D other)
    {
        if (other.gameObject.CompareTag("Floor"))
        {
            sources[1].Play();
            jumpCount = 0;
            // The movement sound starts again on landing only if a direction key is still held.
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                sources[0].Play();
                
            }
            
        }
    }
    
}
