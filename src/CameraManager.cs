using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public static CameraManager Instance;

    public float flyShootSpeed;
    public float flyShootSpeedAddRate = 1;

    Transform targetMove;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The length of ground the camera shows.
    /// </summary>
    public float GetCameraView()
    {
        return 2 * GetComponent<Camera>().orthographicSize;
    }

    public void SetTargetMove(Transform target)
    {
        targetMove = target;
    }

    /// <summary>
    /// Keeps the camera's z on the target's, so the vehicle stays where it sits on the screen.
    /// </summary>
    void LateUpdate()
    {
        if (targetMove != null)
        {
            Vector3 position = transform.position;
            position.z = targetMove.position.z;
            transform.position = position;
        }
    }
}
