using UnityEngine;

/// <summary>
/// Once the player touches this object, it spawns the wana prefab near x 131.83 and then destroys
/// itself, so this happens only once.
/// </summary>
public class prefab2 : MonoBehaviour
{
    
    void OnCollisionEnter2D(UnityEngine.Collision2D other)
    {
        if (other.gameObject.CompareTag("player"))
        {
            GameObject wana = (GameObject)Resources.Load("wana");
            Instantiate(wana, new Vector3(131.83f, 1.47f, -2), Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
