using System;
using System.Collections;
using UnityEngine;

public static class Tool
{
    public static void SetPositionY(Transform tf, float y)
    {
        Vector3 position = tf.position;
        position.y = y;
        tf.position = position;
    }

    /// <summary>
    /// Runs the action once after that many seconds, as a coroutine of the behaviour.
    /// </summary>
    public static void SetCoroutine(MonoBehaviour mono, Action action, float seconds)
    {
        mono.StartCoroutine(DelayAction(action, seconds));
    }

    static IEnumerator DelayAction(Action action, float seconds)
    {
        yield return new WaitForSeconds(seconds);
        action();
    }
}
