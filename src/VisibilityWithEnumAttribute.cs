/*
 * Field attribute that stores an enum field name, a flag and the indices passed as params; for
 * example, ("m", true, 0, 2) stores {0, 2}.
 */
using UnityEngine;
using System;


[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
public class VisibilityWithEnumAttribute : PropertyAttribute
{
    public string enumName;
    public bool isShowWithEqual;
    public int[] enumIndexs;

    public VisibilityWithEnumAttribute(string enumName, bool isShowWithEqual, params int[] enumIndexs)
    {
        this.enumName = enumName;
        this.isShowWithEqual = isShowWithEqual;
        this.enumIndexs = enumIndexs;
    }
}
