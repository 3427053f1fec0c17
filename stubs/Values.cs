// A plain stand-in for the Unity engine: its values, physics contacts, input and time, with only
// the members that the scripts in src/ and the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public static class Mathf
    {
        public const float PI = MathF.PI;

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public struct ContactPoint
    {
        public ContactPoint(Vector3 point)
        {
            this.point = point;
        }

        public Vector3 point { get; }
    }

    public class Collision
    {
        public Collision(Collider collider, ContactPoint[] contacts)
        {
            this.collider = collider;
            this.contacts = contacts;
        }

        public Collider collider { get; }

        public ContactPoint[] contacts { get; }

        public Transform transform
        {
            get { return this.collider.transform; }
        }
    }

    /// <summary>
    /// Answers the axis and button values that the host sets for the frame.
    /// </summary>
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();

        public static float GetAxis(string axisName)
        {
            return Input.axes.GetValueOrDefault(axisName);
        }

        public static bool GetButton(string buttonName)
        {
            return Input.buttons.GetValueOrDefault(buttonName);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        public static void SetButton(string buttonName, bool value)
        {
            Input.buttons[buttonName] = value;
        }
    }

    /// <summary>
    /// Game time, set by the host each frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime;
        public static float time;
    }
}
