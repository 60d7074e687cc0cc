/*
 * Drives the vehicle's entry animation state. It shows the start camera, eases the vehicle along z
 * toward the player birth point, then snaps it there, starts the Start animation and hands the
 * camera a new TargetMove target. isInit makes the whole entry run only once.
 */
using UnityEngine;

public class AnimatorVehicleComeIn : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (!Vehicle.Instance.isInit)
        {
            Vehicle.Instance.StartCamera.gameObject.SetActive(true);
        }
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (!Vehicle.Instance.isInit)
        {
            if (Mathf.Abs(Vehicle.Instance.thisTF.position.z - SceneManager.Instance.playerBitthPoint.position.z) < 0.1f)
            {
                Vehicle.Instance.isInit = true;
                Vehicle.Instance.SetAnimation(VehicleStateType.Start);
                Vehicle.Instance.thisTF.position = SceneManager.Instance.playerBitthPoint.position;

                Transform targetMove = new GameObject("TargetMove").transform;
                // The target sits (0.5 - initPositionOfScreen) * camera view ahead in z: 0.3 with
                // a view of 20 gives 4 units, and 0.5 gives none.
                float offestZ = (0.5f - Vehicle.Instance.initPositionOfScreen) * CameraManager.Instance.GetCameraView();
                targetMove.position = Vehicle.Instance.thisTF.position + new Vector3(0, 0, offestZ);

                targetMove.gameObject.AddComponent<TargetMove>();
                CameraManager.Instance.SetTargetMove(targetMove);
            }
            else
            {
                // Only z is eased. With speed 5 and a 0.02 s frame, the gap shrinks by 10% each
                // frame and never reaches zero, which is why the 0.1 threshold and snap above are
                // needed.
                Vehicle.Instance.thisTF.position = Vector3.Lerp(Vehicle.Instance.thisTF.position, new Vector3(Vehicle.Instance.thisTF.position.x,
                    Vehicle.Instance.thisTF.position.y, SceneManager.Instance.playerBitthPoint.position.z), Vehicle.Instance.speed * Time.deltaTime);
            }
        }
    }
}
