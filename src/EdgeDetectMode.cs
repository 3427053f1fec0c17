/*
 * Two serializable values: Thin is 0 and Thick is 1.
 */
using System;

[Serializable]
public enum EdgeDetectMode
{
    Thin,
    Thick
}
