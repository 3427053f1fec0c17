// A plain stand-in for the Unity engine's UnityScript.Lang: only the member that src/ calls.
using System;

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(Array a)
        {
            return a.Length;
        }
    }
}
