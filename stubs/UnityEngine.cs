// Stand-in for the Unity engine: only the members this project calls. print and Debug.Log write
// to the console; scene loading is not rebuilt, so DontDestroyOnLoad and Destroy do nothing.
using System;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
        }
        public static void Destroy(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; } = new GameObject();

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
}
