// Stand-in for the Unity engine (UnityEngine): input, time, coroutines, logging, saves and scene loading.
// Beyond Unity's names it adds only what the host needs: Application.RunFrame, the setters of
// Input.mousePosition and Application.platform, and Application.sceneLoader. Not a rebuild of Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public static class Time
    {
        internal static long frame;

        internal static double now => frame / 60.0;

        public static float deltaTime => 1f / 60;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        double resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Due => resumeAt <= Time.now + 1e-6;

        /// <summary>Runs to the next yield; false once the routine has ended.</summary>
        internal bool Advance()
        {
            if (!routine.MoveNext())
                return false;
            resumeAt = routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : Time.now + 1.0 / 60;
            return true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Saves, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

        public static string GetString(string key) => saved.TryGetValue(key, out var value) && value is string s ? s : "";

        public static void SetString(string key, string value) => saved[key] = value;

        public static int GetInt(string key, int defaultValue) => saved.TryGetValue(key, out var value) && value is int i ? i : defaultValue;

        public static void SetInt(string key, int value) => saved[key] = value;

        public static void DeleteAll() => saved.Clear();
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        IPhonePlayer,
        LinuxPlayer,
    }

    public static class Application
    {
        /// <summary>This machine's platform unless the host sets another.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        /// <summary>The host's scene loader: builds the scene of that name.</summary>
        public static Action<string> sceneLoader;

        /// <summary>Drops every object not kept by DontDestroyOnLoad, then hands the name to the host.</summary>
        public static void LoadLevel(string name)
        {
            Loop.DropScene();
            sceneLoader?.Invoke(name);
        }

        /// <summary>Runs one frame of 1/60 s: pending Starts, Updates, due Invoke calls, coroutines and tweens.</summary>
        public static void RunFrame() => Loop.RunFrame();
    }
}
