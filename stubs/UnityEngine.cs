// Plain stand-in for the Unity engine: only the members the plug-in and its example call.
// Objects are kept in one list, coroutines run one step a frame, and nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> loaded = new List<Object>();
        public Object() { loaded.Add(this); }
        public string name { get; set; }
        public static T FindObjectOfType<T>() where T : Object => loaded.OfType<T>().FirstOrDefault();
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.loaded.OfType<T>().ToArray();
    }

    public class MonoBehaviour : Object
    {
        static readonly List<IEnumerator> running = new List<IEnumerator>();

        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
            if (routine.MoveNext()) running.Add(routine);
        }

        // Stand-in for one frame of the engine's loop: every running coroutine whose wait is over moves on.
        public static void StepFrame()
        {
            // Unity runs a yielded IEnumerator as a nested coroutine; here it only delays a frame,
            // like any yield but a CustomYieldInstruction.
            foreach (IEnumerator routine in running.ToArray())
                if (!(routine.Current is CustomYieldInstruction wait && wait.keepWaiting) && !routine.MoveNext()) running.Remove(routine);
        }
    }

    public class GameObject : Object
    {
        public GameObject(string name) { this.name = name; }

        public MonoBehaviour AddComponent(Type type)
        {
            MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance(type, true);
            // Unity also calls OnEnable here and later Start and Update; this stub calls only
            // Awake.
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
        public override bool keepWaiting => clock.Elapsed.TotalSeconds < seconds;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        /// <summary>
        /// Unity's Material has no parameterless constructor; it needs a shader or another
        /// material.
        /// </summary>
        public Material() { }
        public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
        public Color color { get; set; }
        public Texture mainTexture { get; set; }
    }

    public class AssetBundle : Object
    {
        public static AssetBundle LoadFromStream(Stream stream)
        {
            stream.CopyTo(Stream.Null);
            return new AssetBundle();
        }

        // The engine's bundle format is not read here, so a bundle holds no assets.
        public T[] LoadAllAssets<T>() where T : Object => Array.Empty<T>();
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            // Unity's logMessageReceived is an event also given the stack trace and log type; here
            // it gets the text alone.
            Application.logMessageReceived?.Invoke(message.ToString());
        }
    }

    public static class Application
    {
        public static Action<string> logMessageReceived;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
