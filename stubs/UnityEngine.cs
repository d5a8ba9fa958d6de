// A plain stand-in for Unity: only what src/ and the start call. No physics: a Rigidbody keeps what it is given.
using System.Collections.Generic;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;
        public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
    }

    public static class Time {
        public static float deltaTime => 0.02f;
    }

    public class GameObject {
        static List<GameObject> made = new ();
        List<Component> components = new ();
        string name;
        public bool activeSelf = true;
        public Transform transform;
        public GameObject (string name) {
            this.name = name;
            made.Add (this);
            transform = AddComponent<Transform> ();
        }
        public static GameObject Find (string name) => made.FindLast (o => o.name == name);
        public void SetActive (bool value) => activeSelf = value;
        public T AddComponent<T> () where T : Component, new () {
            var component = new T { gameObject = this };
            components.Add (component);
            return component;
        }
        public T GetComponent<T> () where T : Component => (T) components.Find (c => c is T);
    }

    public class Component {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        List<Transform> children = new ();
        /// <summary>
        /// forward is always (0, 0, 1) here, unlike Unity, which turns it with the Transform's
        /// rotation.
        /// </summary>
        public Vector3 forward => new Vector3 (0, 0, 1);
        public Transform GetChild (int index) => children [index];
        public void SetParent (Transform parent) => parent.children.Add (this);
    }

    public class Rigidbody : Component {
        public Vector3 force, torque;
        /// <summary>
        /// AddForce overwrites the stored force, unlike Unity, which adds up the forces applied
        /// during a physics step.
        /// </summary>
        public void AddForce (Vector3 force) => this.force = force;
        public void AddTorque (float x, float y, float z) => torque = new Vector3 (x, y, z);
    }
}

namespace UnityEngine.UI {
    public class Slider : MonoBehaviour { public float value; }
}
