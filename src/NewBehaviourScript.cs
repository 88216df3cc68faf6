using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    Rigidbody2D rbody2D;
    float rotate;
    // Start is called before the first frame update
    void Start()
    {
        rbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rotate = 1f;
        this.transform.Rotate(0,0,rotate);
    }
    void OnCollisionEnter2D(Collision2D other)
    {

    }
}
