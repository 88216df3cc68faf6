/*
 * Spins the object around z while A or D is held, using the same key logic as PlayerController. D
 * turns it -9 degrees per frame and A turns it +9.
 */
using UnityEngine;

public class kaiten : MonoBehaviour
{
    Rigidbody2D rbody2D;
    float rotate;
    void Start()
    {
        rbody2D = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        mawaru();

    }
    public void mawaru()
    {
        if (Input.GetKeyDown(KeyCode.D))
        {
            
            rotate = -9f;

        }
        else if (Input.GetKeyUp(KeyCode.D) && !Input.GetKey(KeyCode.A))
        {
            rotate = 0f;
        }
        else if (Input.GetKeyUp(KeyCode.D))
        {
            rotate = 9f;
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            rotate = 9f;
        }
        else if (Input.GetKeyUp(KeyCode.A) && !Input.GetKey(KeyCode.D))
        {
            rotate = 0f;
        }
        else if (Input.GetKeyUp(KeyCode.A))
        {
            rotate = -9f;
        }
       
        // Applied every frame, so holding a key for 40 frames turns the object a full 360 degrees.
        this.transform.Rotate(0, 0, rotate);
    }

}
