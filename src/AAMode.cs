/*
 * Serializable set of seven values, numbered 0 through 6 in declaration order.
 */
using System;

[Serializable]
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA
}
