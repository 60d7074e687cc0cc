using UnityEngine;

public enum VehicleStateType
{
    Start,
    Idle,
}

public class Vehicle : MonoBehaviour
{
    public static Vehicle Instance;

    public Camera StartCamera;
    public Transform thisTF;
    /// <summary>
    /// Where on the screen the vehicle sits, from 0 to 1.
    /// </summary>
    public float initPositionOfScreen;
    public float speed;

    public bool isInit;
    public bool isWillDead;
    public bool isCanMove = true;

    void Awake()
    {
        Instance = this;
        thisTF = transform;
    }

    /// <summary>
    /// Plays the animator state named after the type.
    /// </summary>
    public void SetAnimation(VehicleStateType type)
    {
        GetComponent<Animator>().Play(type.ToString());
    }
}
