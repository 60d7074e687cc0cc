/*
 * Field attribute that stores a flag and several bool field names passed as params; for example,
 * (true, "a", "b") stores {"a", "b"}.
 */
using UnityEngine;
using System;

/// <summary>
/// 多bool限制（同true 或 同false
/// </summary>
[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
public class VisibilityWithBoolsAttribute : PropertyAttribute
{
    public bool isShowWithTrue;
    public string[] boolNames;

    public VisibilityWithBoolsAttribute(bool isShowWithTrue, params string[] boolNames)
    {
        this.isShowWithTrue = isShowWithTrue;
        this.boolNames = boolNames;
    }
}
