// Stand-in for the Unity engine (not Unity's code): the frame loop and scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The engine's frame loop, which the host steps one fixed step a frame, and the loaded scene.
    /// </summary>
    public static class Engine
    {
        // The loaded scene's objects and their pending invokes
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, float time)> invokes =
            new List<(MonoBehaviour, string, float)>();

        // The pairs of objects that touched in the last step
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        static int frames;

        // The host's list of scenes: builds the scene with the given build index
        public static Action<int> buildScene;

        // One frame: a pending scene load, Start, FixedUpdate, the bodies' moves, contacts, Update and the invokes that are due
        public static void Step()
        {
            if (SceneManager.pending is int buildIndex) Load(buildIndex);
            foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts()) Send(script, "FixedUpdate");
            foreach (Rigidbody body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(body => body?.target != null))
            {
                body.position = body.target.Value;
                body.target = null;
            }
            Contacts();
            foreach (MonoBehaviour script in Scripts()) Send(script, "Update");
            foreach (var invoke in invokes.Where(invoke => invoke.time <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                Send(invoke.script, invoke.method);
            }
            Time.time = ++frames * Time.fixedDeltaTime;
        }

        // Unloads every object of the scene, with its invokes, and builds the scene with this build index
        static void Load(int buildIndex)
        {
            objects.Clear();
            invokes.Clear();
            touching.Clear();
            SceneManager.pending = null;
            SceneManager.activeIndex = buildIndex;
            buildScene(buildIndex);
        }

        // The enabled scripts of the active objects, each checked as the loop reaches it
        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).ToList()
                .SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(script => script.enabled);

        // An object with a Rigidbody that starts to overlap another collider tells the scripts of both
        static void Contacts()
        {
            List<GameObject> colliders = objects.Where(o => o.activeSelf && o.GetComponent<Collider>() != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            foreach (GameObject body in colliders.Where(o => o.GetComponent<Rigidbody>() != null))
            {
                foreach (GameObject other in colliders)
                {
                    if (other == body || now.Contains((other, body)) || !Overlap(body.transform, other.transform)) continue;
                    now.Add((body, other));
                    if (touching.Contains((body, other))) continue;
                    Tell(body, other);
                    Tell(other, body);
                }
            }
            touching = now;
        }

        // Boxes of position ± localScale / 2
        static bool Overlap(Transform a, Transform b)
        {
            Vector3 distance = a.position - b.position, reach = (a.localScale + b.localScale) * 0.5f;
            return Math.Abs(distance.x) < reach.x && Math.Abs(distance.y) < reach.y && Math.Abs(distance.z) < reach.z;
        }

        static void Tell(GameObject target, GameObject other)
        {
            var collision = new Collision { collider = other.GetComponent<Collider>() };
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
                Send(script, "OnCollisionEnter", collision);
        }

        // Calls a script's message method, public or not, with the argument if it takes one
        static void Send(MonoBehaviour script, string method, object argument = null)
        {
            MethodInfo message = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            message?.Invoke(script, message.GetParameters().Length == 0 ? null : new[] { argument });
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A loaded scene.
    /// </summary>
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>
    /// Loads scenes by build index from the host's list.
    /// </summary>
    public static class SceneManager
    {
        internal static int activeIndex;

        internal static int? pending;

        public static Scene GetActiveScene() => new Scene { buildIndex = activeIndex };

        // The scene loads at the start of the next frame
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
    }
}
