// Stand-in for Unity's engine (UnityEngine): the scene's objects, their components and transforms.
// Only the members that IxmeNo and the host's part call; Unity itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public static readonly Vector3 zero = new Vector3(0, 0, 0);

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

    public class GameObject
    {
        // the objects of the scene, in the order they were made
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            scene.Add(this);
        }

        public string name { get; set; }
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.name == name);
        }

        // The host's part: empties the scene before another is laid.
        public static void ClearScene()
        {
            scene.Clear();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        // Calls the named method, private ones too, on each of the object's MonoBehaviours.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (component is MonoBehaviour && method != null)
                    method.Invoke(component, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        private Vector3 _localEulerAngles;

        public Vector3 position { get; set; }

        public Vector3 localEulerAngles
        {
            get { return _localEulerAngles; }
            set { _localEulerAngles = new Vector3(Degrees(value.x), Degrees(value.y), Degrees(value.z)); }
        }

        // Moves along the object's own axes, turned as Unity turns them: about z, then x, then y.
        public void Translate(Vector3 translation)
        {
            float x = translation.x, y = translation.y, z = translation.z;
            Turn(ref x, ref y, _localEulerAngles.z);
            Turn(ref y, ref z, _localEulerAngles.x);
            Turn(ref z, ref x, _localEulerAngles.y);
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        public void Rotate(float x, float y, float z)
        {
            localEulerAngles = new Vector3(_localEulerAngles.x + x, _localEulerAngles.y + y, _localEulerAngles.z + z);
        }

        private static float Degrees(float angle)
        {
            return (angle % 360 + 360) % 360;
        }

        private static void Turn(ref float a, ref float b, float degrees)
        {
            double radians = degrees * Math.PI / 180;
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            float turned = a * cos - b * sin;
            b = a * sin + b * cos;
            a = turned;
        }
    }
}
