using System.Collections;
using UnityEngine;

public class AttackParam
{
    public int damage;

    public void SetDamage(int damage)
    {
        this.damage = damage;
    }
}

public class Player : MonoBehaviour
{
    public static Player Instance;

    public int hp;
    /// <summary>
    /// How long a hit holds the vehicle, in seconds.
    /// </summary>
    public float deliverTime = 1;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// At 0 hp or less the vehicle is set to die.
    /// </summary>
    public void ReceiveAttack(AttackParam param)
    {
        hp -= param.damage;
        if (hp <= 0)
        {
            Vehicle.Instance.isWillDead = true;
        }
    }

    public IEnumerator SetDeliver()
    {
        Vehicle.Instance.isCanMove = false;
        yield return new WaitForSeconds(deliverTime);
        Vehicle.Instance.isCanMove = true;
    }
}
