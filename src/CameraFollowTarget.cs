/*
 * Keeps the camera's x position locked to the player's x while the player stays within a fixed
 * horizontal range, and leaves the camera still outside it. Start looks the player up twice, once
 * by tag and once by name. The camera moves to the tagged object's position, but the range check
 * reads the named one. Start also fixes the frame rate at 60.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(Camera))]
public class CameraFollowTarget : MonoBehaviour
{
    [SerializeField, Tooltip("Player")]
    private GameObject playerObj;
    private PlayerController player;
    private Transform playerTransform;

    bool follow=true;
    GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        // Player speeds are applied per frame, so a fixed 60 fps with vSync off sets real speed:
        // 0.09 units per frame becomes 5.4 units per second.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
        playerObj = GameObject.FindGameObjectWithTag("player");
        player = playerObj.GetComponent<PlayerController>();
        playerTransform = playerObj.transform;
        target = GameObject.Find("Player");

    }
    /// <summary>
    /// LateUpdate runs after every Update, so the camera reads the player position after this
    /// frame's movement.
    /// </summary>
    void LateUpdate()
    {
            MoveCamera();
    }
    private void MoveCamera()
    {
        if (target.transform.position.x > 4.43||target.transform.position.x<128)
        {
            follow = true;
        }
        // This check settles the result: follow is false when x is below 4.43 or above 128, and
        // true otherwise. For example, x = 200 gives false and x = 50 gives true.
        if(target.transform.position.x < 4.43 || target.transform.position.x > 128)
        {
            follow = false;
        }
        if (follow)
        {
            // Only x changes, so the camera keeps its own height and depth.
            transform.position = new Vector3(playerTransform.position.x, transform.position.y, transform.position.z);
        }
    }
}
