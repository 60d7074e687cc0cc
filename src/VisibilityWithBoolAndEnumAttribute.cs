/*
 * Field attribute, allowed once per field, that holds a bool field name, an enum field name, two
 * flags and a list of enum indices for an inspector drawer.
 */
using UnityEngine;
using System;

/// <summary>
/// Bool与Enum的同时限制
/// </summary>
[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
public class VisibilityWithBoolAndEnumAttribute : PropertyAttribute
{
    public string boolName;

    public bool isShowWithTrue;

    public string enumName;
    public int[] enumIndexs;
    public bool isShowWithEqual;

    /// <summary>
    /// enumIndexs is params, so the indices come last: ("b", true, "e", false, 1, 3) stores {1, 3}.
    /// </summary>
    public VisibilityWithBoolAndEnumAttribute(string boolName, bool isShowWithTrue, string enumName, bool isShowWithEqual, params int[] enumIndexs)
    {
        this.boolName = boolName;
        this.isShowWithTrue = isShowWithTrue;
        this.enumName = enumName;
        this.isShowWithEqual = isShowWithEqual;
        this.enumIndexs = enumIndexs;
    }
}
