using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Acts as a falling trap that moves down 0.5 units every frame. If it hits the player, it plays
/// its second audio source, destroys the player and loads GameOver2 after 30 frames.
/// </summary>
public class wana3 : MonoBehaviour
{
    AudioSource[] sources;
    // Start is called before the first frame update
    void Start()
    {
        sources = gameObject.GetComponents<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Translate uses the object's local axes by default, so a rotated trap falls along its own
        // down direction.
        this.transform.Translate(0,-0.5f,0);
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("player"))
        {
            sources[1].Play();
            Destroy(other.gameObject);
            StartCoroutine(DelayCoroutine());
        }
    }
    IEnumerator DelayCoroutine()
    {
        // The coroutine runs on the trap, so it still finishes after the player is destroyed.
        for (int i = 0; i < 30; i++)
        {
            yield return null;
        }
        SceneManager.LoadScene("GameOver2");
    }
}
