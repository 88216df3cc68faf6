/*
 * Builds the level's hazards and pickups at fixed positions when the scene starts, then acts as a
 * trigger. When the player touches it, it spawns one more object near x 131.8 and removes itself.
 * Prefabs are loaded by name from a Resources folder, so each name must match an asset there. It
 * also fixes the frame rate at 60.
 */
using UnityEngine;

public class prefab : MonoBehaviour
{
    
    void Start()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        // Resources.Load takes a path relative to a Resources folder, without the file extension.
        GameObject OUT = (GameObject)Resources.Load("OUT");
        GameObject coin = (GameObject)Resources.Load("5円玉");
        // Ten copies of the OUT hazard prefab. Each touch by the player ends the run.
        Instantiate(OUT, new Vector2(23.5f, -5), Quaternion.identity);
        Instantiate(OUT, new Vector2(44.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(52.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(60.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(68.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(72.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(76.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(80.5f, -4), Quaternion.identity);
        Instantiate(OUT, new Vector2(90.5f, -5), Quaternion.identity);
        Instantiate(OUT, new Vector2(106.5f, -5), Quaternion.identity);
        // Ten copies of the second prefab. Vector2 positions get z = 0.
        Instantiate(coin, new Vector2(31f, -4), Quaternion.identity);
        Instantiate(coin, new Vector2(94.5f, -4), Quaternion.identity);
        Instantiate(coin, new Vector2(96f, 0), Quaternion.identity);
        Instantiate(coin, new Vector2(99f, -3.5f), Quaternion.identity);
        Instantiate(coin, new Vector2(103f, -3.5f), Quaternion.identity);
        Instantiate(coin, new Vector2(105f, 0), Quaternion.identity);
        Instantiate(coin, new Vector2(108f, -0.5f), Quaternion.identity);
        Instantiate(coin, new Vector2(112f, -1f), Quaternion.identity);
        Instantiate(coin, new Vector2(114f,-1f), Quaternion.identity);
        Instantiate(coin, new Vector2(116f, -1), Quaternion.identity);

    }
    void OnCollisionEnter2D(UnityEngine.Collision2D other)
    {
        if (other.gameObject.CompareTag("player"))
        {
            GameObject coin2 = (GameObject)Resources.Load("5円玉2");
            // z = -2 puts the spawned object in front of the z = 0 layer.
            Instantiate(coin2,new Vector3(131.8f,1.47f, -2), Quaternion.identity);
            // Destroying itself means the object is spawned only once.
            Destroy(this.gameObject);
        }
        
    }
    
}
