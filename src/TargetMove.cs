/*
 * Each frame during GameRun, moves this target while the vehicle can move and isn't about to die.
 */
using UnityEngine;

public class TargetMove : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        SetTFMove();
    }

    private void SetTFMove()
    {
        if (GameManager.Instance.gamestate == GameState.GameRun && !Vehicle.Instance.isWillDead && Vehicle.Instance.isCanMove)
        {
            // Rotation is copied first because Translate moves along local forward. For example,
            // speed 10, rate 1.5 and a 0.02 s frame move the target 0.3 units, and y then matches
            // the vehicle.
            transform.eulerAngles = Vehicle.Instance.thisTF.eulerAngles;
            transform.Translate(Vector3.forward * CameraManager.Instance.flyShootSpeed * CameraManager.Instance.flyShootSpeedAddRate * Time.deltaTime);
            Tool.SetPositionY(transform, Vehicle.Instance.thisTF.position.y);
        }
    }
}
