/*
 * Loads the StageClear scene when the player collides with this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class goal : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("player"))
        {
            SceneManager.LoadScene("StageClear");
        }
    }
}
