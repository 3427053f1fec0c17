/*
 * Three serializable levels: Low 0, Medium 1, High 2, by declaration order.
 */
using System;

[Serializable]
public enum DofQualitySetting
{
    Low,
    Medium,
    High
}
