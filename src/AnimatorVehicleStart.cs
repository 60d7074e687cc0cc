using UnityEngine;

public class AnimatorVehicleStart : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // normalizedTime above 1 means one full play of the clip; a role is spawned only if
        // SetAnimation leaves the state before the next frame.
        if (stateInfo.normalizedTime > 1)
        {
            SceneManager.Instance.InstatiateRole(DataManager.Instance.curPlayerI);
            Vehicle.Instance.SetAnimation(VehicleStateType.Idle);
        }
    }
}
