// Stand-in for the Unity engine, with only what the script uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original) => new Object { name = original.name + "(Clone)" };
    }

    public class MonoBehaviour : Object
    {
        public static List<IEnumerator> Coroutines = new();

        /// <summary>
        /// Unlike Unity, which runs a coroutine at once up to its first yield, this only queues it
        /// for the caller to step.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Coroutines.Add(routine);

        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Resources
    {
        public static Object Load(string path) =>
            File.Exists(AppContext.BaseDirectory + "src/Resources/" + path + ".prefab") ? new Object { name = path } : null;
    }
}
