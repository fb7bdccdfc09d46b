// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only
// the members that the game's scripts call, so that they build and run without Unity. The player
// loop that runs them is in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();

        // A new object belongs to the open scene, as in Unity.
        public GameObject(string name)
        {
            this.name = name;
            Player.openScene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public static GameObject Find(string name)
        {
            return Player.openScene.Find(o => o.name == name);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the routine up to its first yield now and the rest on the player loop.
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Resume(routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Animator : Component
    {
        // The state last played: the stand-in shows no animation.
        public string state;

        public void Play(string stateName)
        {
            state = stateName;
            Console.WriteLine($"{gameObject.name} plays \"{stateName}\"");
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return saved.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame; an index that is not in the Build Settings is
        // refused and the open scene stays.
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Player.scenes.Count)
                Console.WriteLine($"Scene with build index {sceneBuildIndex} is not in the Build Settings: not loaded");
            else
                Player.loading = sceneBuildIndex;
        }
    }
}
