// A plain stand-in for the Unity engine: the objects of a scene, with only the members that the
// scripts in src/ and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private static readonly List<Object> live = new List<Object>();
        private float destroyAt = float.PositiveInfinity;

        public Object()
        {
            Object.live.Add(this);
        }

        /// <summary>
        /// Gone once Time.time reaches the moment Destroy set; a component goes with its GameObject.
        /// </summary>
        private bool alive
        {
            get
            {
                Component component = this as Component;
                return (Time.time < this.destroyAt) && ((component == null) || component.gameObject);
            }
        }

        public static implicit operator bool(Object obj)
        {
            return !(obj is null) && obj.alive;
        }

        /// <summary>
        /// Copies a prefab: a new GameObject at position carrying copies of the original's components.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject();
            copy.tag = source.tag;
            copy.transform.position = position;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                Object.live.Add(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj, float t)
        {
            obj.destroyAt = Time.time + t;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object.live.RemoveAll(o => !o);
            return Object.live.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public string tag
        {
            get { return this.gameObject.tag; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localEulerAngles;

        /// <summary>
        /// The stand-in has no parents, so the local position is the world position.
        /// </summary>
        public Vector3 localPosition
        {
            get { return this.position; }
            set { this.position = value; }
        }

        public void Rotate(Vector3 eulers)
        {
            this.localEulerAngles = new Vector3(this.localEulerAngles.x + eulers.x, this.localEulerAngles.y + eulers.y, this.localEulerAngles.z + eulers.z);
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// rpm is what the engine's physics reports, so the host sets it.
    /// </summary>
    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float rpm;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject()
        {
            this.AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return (Transform)this.components[0]; }
        }

        public Camera camera
        {
            get { return this.components.OfType<Camera>().FirstOrDefault(); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }
    }
}
