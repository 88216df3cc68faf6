/*
 * While toggled on with Space, moves the object 0.05 units right and turns it 5 degrees clockwise
 * every frame.
 */
using UnityEngine;

public class anime : MonoBehaviour
{
    bool rolling=false;
    
    
    
    
    // Update is called once per frame
    void Update()
    {
        
        if (Input.GetKeyDown(KeyCode.Space))
        {
            rolling = !rolling;
        }
        if (rolling)
        {
            transform.Translate(0.05f, 0, 0, Space.World);
            transform.Rotate(0, 0, -5);
        }
    }
}
