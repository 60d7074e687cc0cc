/*
 * Field-only marker attribute that carries no data and is allowed once per field.
 */
using UnityEngine;
using System;


[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
public class HideAttribute : PropertyAttribute
{
    public HideAttribute()
    {
    }
}
