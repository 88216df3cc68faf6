using UnityEngine;
using UnityEngine.SceneManagement;
public class goback : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Title");
        }
    }
}
