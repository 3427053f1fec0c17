/*
 * Three serializable styles numbered 0 to 2; Combined is the last.
 */
using System;

[Serializable]
public enum LensflareStyle
{
    Ghosting,
    Hollywood,
    Combined
}
