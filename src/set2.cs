using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the same delayed reveal as set, but for the goback component. goback stays disabled for 100
/// frames, then the object moves to z = -1 and goback is enabled again.
/// </summary>
public class set2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        this.gameObject.GetComponent<goback>().enabled = false;
        StartCoroutine(DelayCoroutine());

    }
    IEnumerator DelayCoroutine()
    {
        for (var i = 0; i < 100; i++)
        {
            yield return null;
        }
        // transform.position returns a copy, so z is changed on the local struct and written back.
        var pos = transform.position;
        pos.z = -1;
        transform.position = pos;
        this.gameObject.GetComponent<goback>().enabled = true;
    }

}
