// Stand-in for the Unity engine (not Unity's code): game objects and the components that the game's scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An object of the loaded scene: a Transform and the components added to it.
    /// </summary>
    public class GameObject
    {
        internal readonly List<Component> components = new List<Component>();

        public string name;

        public string tag = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        // A new object joins the loaded scene
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

        // The active objects of the scene with this tag
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Place, scale and rotation. A child keeps its place relative to its parent.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;

        Vector3 localPosition;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Quaternion rotation;

        // Setting the parent keeps the world position
        public Transform parent
        {
            get => parentTransform;
            set { Vector3 keep = position; parentTransform = value; position = keep; }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        // With no rotation, the object's own axes are the world's
        public void Translate(Vector3 translation) => position += translation;
    }

    /// <summary>
    /// Marks an object that the physics moves.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;

        // Where the last MovePosition puts the body in the coming physics step
        internal Vector3? target;

        public Vector3 position { get => transform.position; set => transform.position = value; }

        // The body goes there in the physics step after FixedUpdate; a later call in the same step wins
        public void MovePosition(Vector3 position) => target = position;
    }

    /// <summary>
    /// A box the size of the object's scale, around its position.
    /// </summary>
    public class Collider : Component { }

    /// <summary>
    /// What a script's OnCollisionEnter is told of a new contact.
    /// </summary>
    public class Collision
    {
        // The other object's collider
        public Collider collider;
    }

    /// <summary>
    /// A script. The engine's loop calls its Start, FixedUpdate, OnCollisionEnter and Update.
    /// </summary>
    public class MonoBehaviour : Component
    {
        public bool enabled = true;

        internal bool started;

        // Calls the named method of this script after the given seconds of game time
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        // A live copy of the original's tag, scale and collider at the given place
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.localScale = original.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (original.GetComponent<Collider>() != null) copy.AddComponent<Collider>();
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A text on the screen.
    /// </summary>
    public class Text : Component
    {
        public string text;
    }
}
