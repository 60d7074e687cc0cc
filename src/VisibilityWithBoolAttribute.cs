/*
 * Field attribute, allowed once per field, that stores one bool field name and the isShowWithTrue
 * flag for an inspector drawer.
 */
using UnityEngine;
using System;

/// <summary>
/// bool值的可见性
/// </summary>
[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
public class VisibilityWithBoolAttribute : PropertyAttribute
{
    public string boolName;
    public bool isShowWithTrue;

    public VisibilityWithBoolAttribute(string boolName, bool isShowWithTrue)
    {
        this.boolName = boolName;
        this.isShowWithTrue = isShowWithTrue;
    }
}
