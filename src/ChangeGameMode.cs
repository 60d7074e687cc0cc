/*
 * When the player enters the trigger, the level mode flips: Attack becomes FlyShoot and any other
 * mode becomes Attack. The object then deactivates itself, so it fires once.
 */
using UnityEngine;

public class ChangeGameMode : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            if (LevelManger.Instance.curGameMode == GameMode.Attack)
            {
                LevelManger.Instance.curGameMode = GameMode.FlyShoot;
            }
            else
            {
                LevelManger.Instance.curGameMode = GameMode.Attack;
            }

            gameObject.SetActive(false);
        }
    }
}
