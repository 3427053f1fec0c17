/*
 * Serializable two-value choice: Screen is 0 and Add is 1.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode
{
    Screen,
    Add
}
