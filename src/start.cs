using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Waits for Space on the title screen, then switches from the first audio source to the second and
/// loads Stage1 after a delay.
/// </summary>
public class start : MonoBehaviour
{
    AudioSource[] sources;
    // Start is called before the first frame update
    void Start()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        sources = gameObject.GetComponents<AudioSource>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Each Space press starts its own coroutine, and the scene loads when the first one
            // finishes.
            StartCoroutine(DelayCoroutine());
            sources[0].Stop();
            sources[1].Play();
        }
        
    }
    IEnumerator DelayCoroutine()
    {
        // 110 frames is about 1.8 seconds at 60 fps, which gives the second sound time to play.
        for (var i = 0; i < 110; i++)
        {
            yield return null;
        }
        SceneManager.LoadScene("Stage1");
    }
}
