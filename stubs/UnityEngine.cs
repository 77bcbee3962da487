// Stand-in for the Unity engine (a host this machine lacks): only the members that the library and
// the example use, doing their work in the plainest way on this machine.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Warning,
        Log
    }

    public enum KeyCode
    {
        M
    }

    public class MonoBehaviour
    {
        // The engine calls its message methods (Awake, Start, Reset) whatever their access.
        internal static void SendMessage(object target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(target, null);
            }
        }
    }

    public class GameObject
    {
        /// <summary>
        /// Makes the component and runs its Awake and Start, as the engine does once it is enabled.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour
        {
            T component = Activator.CreateInstance<T>();
            MonoBehaviour.SendMessage(component, "Awake");
            MonoBehaviour.SendMessage(component, "Start");
            return component;
        }
    }

    public class ScriptableObject
    {
        /// <summary>
        /// Makes the asset as the editor's Create menu does, so its Reset gives the defaults.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            T asset = Activator.CreateInstance<T>();
            MonoBehaviour.SendMessage(asset, "Reset");
            return asset;
        }
    }

    public static class Application
    {
        /// <summary>
        /// The folder named by UNITY_PERSISTENT_DATA_PATH, else one under the temp folder.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetTempPath(), "UnityCommon");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }
    }

    /// <summary>
    /// Prints each message and hands it to the debug panel's console, as the engine's log does.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        private static void Write(LogType type, object message)
        {
            Console.WriteLine(type + ": " + message);
            SRDebugger.Internal.Service.Console.Add(type, Convert.ToString(message), new StackTrace(2).ToString());
        }
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();

        void OnAfterDeserialize();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
        public int order;
    }
}
