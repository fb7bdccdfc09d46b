// Stand-in for the Unity player: the Build Settings, the open scene and the frame loop that runs
// the scripts. The host (the example and the tests) gives the scenes and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        // Build Settings: what builds each scene's objects, by build index.
        public static List<Action> scenes = new List<Action>();
        // Frames per second of game time; nothing sleeps.
        const int rate = 60;

        internal static List<GameObject> openScene = new List<GameObject>();
        internal static int? loading;
        static readonly List<(IEnumerator routine, int frame)> coroutines = new List<(IEnumerator, int)>();
        static int frame;

        // Runs the frames that fit in this span of game time.
        public static void Run(float seconds)
        {
            for (int end = frame + (int)Math.Round(seconds * rate); frame < end;)
                Frame();
        }

        static void Frame()
        {
            frame++;
            var starting = openScene.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => !b.started);
            foreach (var behaviour in starting.ToList())
            {
                behaviour.started = true;
                behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, null);
            }
            foreach (var coroutine in coroutines.Where(c => c.frame <= frame).ToList())
            {
                coroutines.Remove(coroutine);
                Resume(coroutine.routine);
            }
            // A load destroys every object of the open scene, and so stops their coroutines.
            if (loading is int index)
            {
                loading = null;
                openScene = new List<GameObject>();
                coroutines.Clear();
                scenes[index]();
                Console.WriteLine($"Scene {index} loaded");
            }
        }

        // Runs a coroutine to its next yield; WaitForSeconds(t) resumes it on the first frame at
        // least t seconds on, anything else on the next frame.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                int wait = routine.Current is WaitForSeconds w ? (int)Math.Ceiling(w.seconds * rate - 1e-4) : 1;
                coroutines.Add((routine, frame + Math.Max(wait, 1)));
            }
        }
    }
}
