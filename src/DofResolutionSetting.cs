/*
 * Three serializable levels numbered 0 to 2 in declared order, Low first.
 */
using System;

[Serializable]
public enum DofResolutionSetting
{
    Low,
    Normal,
    High
}
