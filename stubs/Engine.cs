// Stand-in for the Unity engine: the host's part. It holds the scene and plays frames the way Unity
// does: Awake and Start for new behaviours, Update, coroutines after their WaitForSeconds, trigger
// overlaps (colliders as boxes around transform.position), then OnGUI.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>What Input reports.</summary>
        public static Touch[] touches;

        /// <summary>A point in GUI coordinates that the next OnGUI pass's GUI.Button reports as pressed.</summary>
        public static Vector2? click;

        /// <summary>What a player would see and hear, a line each.</summary>
        public static readonly List<string> log = new List<string>();

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(IEnumerator routine, float at)> waiting = new List<(IEnumerator, float)>();
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

        public static void Reset()
        {
            scene.Clear();
            started.Clear();
            waiting.Clear();
            overlaps.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Screen.width = 800;
            Screen.height = 480;
            Screen.resolutions = new Resolution[0];
            touches = new Touch[0];
            click = null;
            log.Clear();
        }

        /// <summary>Plays one frame of the given length, scaled by Time.timeScale.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var fresh = Behaviours().Where(started.Add).ToList();
            fresh.ForEach(b => Send(b, "Awake"));
            foreach (var b in fresh)
                if (Send(b, "Start") is IEnumerator routine) Resume(routine);
            foreach (var b in Behaviours())
                if (b.enabled && started.Contains(b)) Send(b, "Update");
            foreach (var due in waiting.Where(w => w.at <= Time.time).ToList())
            {
                waiting.Remove(due);
                Resume(due.routine);
            }
            Triggers();
            foreach (var b in Behaviours())
                if (b.enabled) Send(b, "OnGUI");
            click = null;
        }

        static List<MonoBehaviour> Behaviours() =>
            scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static object Send(MonoBehaviour target, string message, params object[] args) =>
            target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(target, args);

        static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        /// <summary>Sends OnTriggerEnter to both objects of each pair that began to overlap this frame.</summary>
        static void Triggers()
        {
            var colliders = scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (overlaps.Contains((a, b))) continue;
                    foreach (var part in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(part, "OnTriggerEnter", b);
                    foreach (var part in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(part, "OnTriggerEnter", a);
                }
            overlaps = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, reach = a.extents + b.extents;
            return System.Math.Abs(d.x) < reach.x && System.Math.Abs(d.y) < reach.y && System.Math.Abs(d.z) < reach.z;
        }
    }
}
