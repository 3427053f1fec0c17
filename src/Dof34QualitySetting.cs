/*
 * Explicit values start at 1, so zero names no member here.
 */
using System;

[Serializable]
public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2
}
