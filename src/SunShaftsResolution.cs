/*
 * Three serializable levels, Low 0, Normal 1, High 2; Low is default.
 */
using System;

[Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
