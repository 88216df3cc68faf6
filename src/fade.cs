using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the Image in while toggled on with Space, keeping its original RGB. Pressing Space again
/// pauses the fade rather than reversing it.
/// </summary>
public class fade : MonoBehaviour
{
    
    float alfa;
    float speed=0.01f;
    float red, green, blue;
    bool fading=false;
    void Start()
    {
        red = GetComponent<Image>().color.r;
        green = GetComponent<Image>().color.g;
        blue = GetComponent<Image>().color.b;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            fading = !fading;
        }
        if (fading)
        {
            // The color is set before alfa grows, so the first faded frame has alpha 0. At 0.01
            // per frame, reaching 1 takes 100 frames.
            GetComponent<Image>().color = new Color(red, green, blue, alfa);
            alfa += speed;
        }
        
    }
}
