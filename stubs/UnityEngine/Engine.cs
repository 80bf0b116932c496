// Stand-in for the Unity engine's own loop (not a Unity API): the table of scenes, scene loading,
// the frame and the screen as text, for the start and the tests to drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.AI;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        // Build index to the code that creates that scene's objects and wires their fields.
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static int? requested;

        // Every object in the scene, oldest first.
        public static IReadOnlyList<GameObject> Objects => objects;

        // Forgets every object, kept ones too, for a fresh start of the game.
        public static void Reset()
        {
            objects.Clear();
            touching.Clear();
            requested = null;
            Time.timeScale = 1;
        }

        public static void LoadScene(int index)
        {
            objects.RemoveAll(o => !o.kept);
            Scenes[index]();
        }

        // The first scene asked for during a frame is the one loaded at its end.
        internal static void Request(int index) => requested ??= index;

        public static void Frame(float seconds, Vector2? touch = null)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Input.touches = touch is Vector2 at ? new[] { new Touch { phase = TouchPhase.Began, position = at } } : new Touch[0];
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.awoken && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.started))
                Call(script, "Update");
            foreach (NavMeshAgent agent in Active<NavMeshAgent>().Where(a => a.destination != null))
                agent.transform.position = MoveTowards(agent.transform.position, agent.destination.Value, agent.speed * Time.deltaTime);
            Triggers();
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.started))
                Call(script, "LateUpdate");
            if (requested is int index)
            {
                requested = null;
                LoadScene(index);
            }
        }

        // Each active object's name and position, its rotation where it is not zero, the text of
        // its Text, and the clip of its AudioSource and whether it plays.
        public static string ScreenText()
        {
            var screen = new StringBuilder();
            foreach (GameObject o in objects.Where(o => o.activeSelf))
            {
                screen.Append(o.name).Append(' ').Append(o.transform.position);
                if (o.transform.eulerAngles != new Vector3(0, 0, 0))
                    screen.Append(" rotation ").Append(o.transform.eulerAngles);
                foreach (Component component in o.components)
                    if (component is Text text)
                        screen.Append(" \"").Append(text.text).Append('"');
                    else if (component is AudioSource source)
                        screen.Append(' ').Append(source.clip?.name ?? "no clip").Append(source.isPlaying ? " playing" : " stopped");
                screen.AppendLine();
            }
            return screen.ToString();
        }

        static List<T> Active<T>() where T : Behaviour
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).Where(b => b.enabled).ToList();
        }

        // Scripts' messages are private methods found by name; a script whose object has left the
        // scene or gone inactive earlier in the same step is passed over.
        static void Call(MonoBehaviour script, string message, params object[] args)
        {
            if (!objects.Contains(script.gameObject) || !script.gameObject.activeSelf)
                return;
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }

        static float Length(Vector3 way) => (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);

        static Vector3 MoveTowards(Vector3 from, Vector3 to, float step)
        {
            Vector3 way = to - from;
            float distance = Length(way);
            if (distance <= step)
                return to;
            float part = step / distance;
            return from + new Vector3(way.x * part, way.y * part, way.z * part);
        }

        // OnTriggerEnter on both sides, once each time two colliders meet.
        static void Triggers()
        {
            List<GameObject> bodies = objects.Where(o => o.activeSelf && o.GetComponent<Collider>() != null).ToList();
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    GameObject a = bodies[i], b = bodies[j];
                    if (Length(a.transform.position - b.transform.position) >= 1)
                        touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        Enter(a, b);
                        Enter(b, a);
                    }
                }
        }

        static void Enter(GameObject body, GameObject other)
        {
            foreach (MonoBehaviour script in body.components.OfType<MonoBehaviour>().ToList())
                Call(script, "OnTriggerEnter", other.GetComponent<Collider>());
        }
    }
}
