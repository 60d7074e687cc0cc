/*
 * A Player-tagged collider entering this trigger takes 100 damage. The follow-up coroutine runs on
 * Player, so deactivating this object doesn't stop it.
 */
using UnityEngine;

public class BridgeAttack : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            AttackParam param = new AttackParam();
            param.SetDamage(100);
            Player.Instance.ReceiveAttack(param);
            Player.Instance.StartCoroutine(Player.Instance.SetDeliver());
            gameObject.SetActive(false);
        }
    }
}
