/*
 * Three-way serializable switch; Auto is 0, so it is the default value.
 */
using System;

[Serializable]
public enum HDRBloomMode
{
    Auto,
    On,
    Off
}
