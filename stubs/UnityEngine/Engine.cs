// Stand-in for the Unity engine, not Unity's code (see README).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in, not part of Unity's API: the scene builders that the host
    /// registers by build index, and the frame that it drives. Its state is global, as the engine's is.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<int, System.Action> scenes = new Dictionary<int, System.Action>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static int pendingScene = -1;
        static List<MonoBehaviour> starts = new List<MonoBehaviour>();
        static List<Routine> routines = new List<Routine>();

        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal float wait;
        }

        /// <summary>
        /// One frame: loads a scene asked for since the last frame, runs pending Start()s, then
        /// resumes the routines that were waiting before this frame and whose wait is over.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            routines.RemoveAll(r => r.owner == null);
            Routine[] waiting = routines.ToArray();
            if (pendingScene >= 0)
            {
                foreach (GameObject go in objects.Where(o => !o.kept && o.transform.parent == null).ToList())
                {
                    Object.DestroyImmediate(go);
                }
                int index = pendingScene;
                pendingScene = -1;
                scenes[index]();
            }
            while (starts.Count > 0)
            {
                MonoBehaviour behaviour = starts[0];
                starts.RemoveAt(0);
                if (behaviour != null)
                {
                    behaviour.Send("Start");
                }
            }
            foreach (Routine routine in waiting)
            {
                if (routine.owner != null && (routine.wait -= deltaTime) <= 0)
                {
                    Resume(routine);
                }
            }
        }

        internal static void Awaken(MonoBehaviour behaviour)
        {
            behaviour.Send("Awake");
            starts.Add(behaviour);
        }

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        /// <summary>
        /// Runs a routine to its next yield: WaitForSeconds waits that much game time, anything
        /// else one frame.
        /// </summary>
        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
            }
            else
            {
                routine.wait = routine.body.Current is WaitForSeconds delay ? delay.seconds : 0;
            }
        }

        internal static List<T> Components<T>() => objects.SelectMany(o => o.components).OfType<T>().ToList();
    }
}
