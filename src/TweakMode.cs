/*
 * Two serializable values; Simple is 0 and therefore the default.
 */
using System;

[Serializable]
public enum TweakMode
{
    Simple,
    Advanced
}
