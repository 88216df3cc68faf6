using UnityEngine;

public class prefab2 : MonoBehaviour
{
    
    void OnCollisionEnter2D(UnityEngine.Collision2D other)
    {
        if (other.gameObject.CompareTag("player"))
        {
            GameObject retry1 = (GameObject)Resources.Load("wana");
            Instantiate(retry1, new Vector3(131.83f, 1.47f, -2), Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
