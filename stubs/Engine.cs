// Stand-in for the Unity engine: the host's part. It holds the world, runs frames (Start, FixedUpdate,
// trigger contacts, Update, coroutines, LateUpdate), and loads scenes by emptying the world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public double ResumeAt;
            public int YieldFrame;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(Behaviour, Behaviour)> contacts = new HashSet<(Behaviour, Behaviour)>();
        static double now;
        static int frameCount;
        static bool inFrame;
        static string sceneToLoad;

        /// <summary>
        /// Every object of the current scene, in the order it was made.
        /// </summary>
        public static List<GameObject> Objects { get; } = new List<GameObject>();

        internal static string Scene = "";

        /// <summary>
        /// Lets that much game time pass in frames of a fiftieth of a second.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int frame = (int)Math.Round(seconds / 0.02f); frame > 0; frame--)
            {
                Frame(0.02f);
            }
        }

        public static void Frame(float deltaTime)
        {
            inFrame = true;
            frameCount++;
            now += deltaTime;
            Time.deltaTime = deltaTime;
            Input.NextFrame();
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.Started && script.isActiveAndEnabled)
                {
                    script.Started = true;
                    script.Call("Start");
                }
            }
            Send("FixedUpdate");
            Touch<Collider>("", (a, b) => Overlap(a.transform.position, b.transform.position, a.radius + b.radius, false));
            Touch<Collider2D>("2D", (a, b) => Overlap(a.transform.position, b.transform.position, a.radius + b.radius, true));
            Send("Update");
            foreach (Routine routine in routines.ToList())
            {
                if (routines.Contains(routine) && frameCount > routine.YieldFrame && now >= routine.ResumeAt)
                {
                    Step(routine);
                }
            }
            Send("LateUpdate");
            inFrame = false;
            if (sceneToLoad != null)
            {
                Load(sceneToLoad);
            }
        }

        /// <summary>
        /// Ends the current scene: the world is emptied, at the end of the frame when called during one.
        /// </summary>
        internal static void Load(string name)
        {
            sceneToLoad = inFrame ? name : null;
            if (!inFrame)
            {
                Objects.Clear();
                routines.Clear();
                contacts.Clear();
                Scene = name;
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { Owner = owner, Body = body };
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.Owner == owner);

        /// <summary>
        /// Runs a coroutine up to its next yield; a routine stopped while it ran is dropped.
        /// </summary>
        static void Step(Routine routine)
        {
            if (routine.Body.MoveNext() && routines.Contains(routine))
            {
                routine.ResumeAt = now + (routine.Body.Current is WaitForSeconds wait ? wait.Seconds : 0);
                routine.YieldFrame = frameCount;
            }
            else
            {
                routines.Remove(routine);
            }
        }

        static List<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.Scripts).ToList();

        static void Send(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.Started && script.isActiveAndEnabled)
                {
                    script.Call(message);
                }
            }
        }

        /// <summary>
        /// Spheres overlap; flat (2D) ones are compared in x and y alone.
        /// </summary>
        static bool Overlap(Vector3 a, Vector3 b, float reach, bool flat)
        {
            Vector3 gap = a - b;
            if (flat)
            {
                gap.z = 0;
            }
            return gap.magnitude < reach;
        }

        /// <summary>
        /// Enabled colliders of active objects touch while their spheres overlap: Enter on the first
        /// step, Stay on every step, Exit when they part, sent to every script on both objects.
        /// </summary>
        static void Touch<T>(string suffix, Func<T, T, bool> overlap) where T : Behaviour
        {
            List<T> colliders = Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Components.OfType<T>()).Where(c => c.enabled).ToList();
            List<(Behaviour, Behaviour)> touching = new List<(Behaviour, Behaviour)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].gameObject != colliders[j].gameObject && overlap(colliders[i], colliders[j]))
                    {
                        touching.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach ((Behaviour, Behaviour) pair in touching)
            {
                if (contacts.Add(pair))
                {
                    Send("OnTriggerEnter" + suffix, pair);
                }
                Send("OnTriggerStay" + suffix, pair);
            }
            foreach ((Behaviour, Behaviour) pair in contacts.Where(p => p.Item1 is T && !touching.Contains(p)).ToList())
            {
                contacts.Remove(pair);
                Send("OnTriggerExit" + suffix, pair);
            }
        }

        static void Send(string message, (Behaviour a, Behaviour b) pair)
        {
            pair.a.gameObject.SendMessage(message, pair.b);
            pair.b.gameObject.SendMessage(message, pair.a);
        }
    }
}
