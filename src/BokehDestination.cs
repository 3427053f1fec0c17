/*
 * Values 1, 2 and 3, where 3 numerically equals 1 ORed with 2.
 */
using System;

[Serializable]
public enum BokehDestination
{
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3
}
