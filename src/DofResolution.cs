/*
 * Explicit values 2, 3, 4 run opposite the names: High is smallest.
 */
using System;

[Serializable]
public enum DofResolution
{
    High = 2,
    Medium = 3,
    Low = 4
}
