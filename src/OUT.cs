/*
 * Acts as a hazard: when the player hits it, it plays its first audio source, destroys the player
 * and loads the GameOver1 scene after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OUT : MonoBehaviour
{
    AudioSource[] sources;
    // Start is called before the first frame update
    void Start()
    {
        sources = gameObject.GetComponents<AudioSource>();
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("player"))
        {
            sources[0].Play();
            Destroy(other.gameObject);
            StartCoroutine(DelayCoroutine());
        }
    }
    IEnumerator DelayCoroutine()
    {
        // 30 frames is about half a second at 60 fps, which lets the sound play before the scene
        // changes. The coroutine runs on this object, so it keeps going after the player is
        // destroyed.
        for (int i = 0; i < 30; i++)
        {
            yield return null;
        }
        SceneManager.LoadScene("GameOver1");
    }
}
