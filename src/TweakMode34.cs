/*
 * Two serializable values; Basic is 0 and Complex is 1.
 */
using System;

[Serializable]
public enum TweakMode34
{
    Basic,
    Complex
}
