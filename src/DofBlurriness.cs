/*
 * Explicit values 1, 2 and 4 are powers of two, not consecutive.
 */
using System;

[Serializable]
public enum DofBlurriness
{
    Low = 1,
    High = 2,
    VeryHigh = 4
}
