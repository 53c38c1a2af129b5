/*
 * Plain stand-ins for the services around the game: Unity Analytics (prints each event), the
 * Unity video-ad service (always ready; reports Finished unless the host sets another result)
 * and the Android Java bridge (startActivity prints the intent's action, type and text).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("[Analytics] " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>Stand-in only: how the next video ends.</summary>
        public static ShowResult NextResult = ShowResult.Finished;

        public static bool IsReady() { return true; }

        public static void Show(ShowOptions showOptions)
        {
            Console.WriteLine("[Advertisement] video shown: " + NextResult);
            showOptions.resultCallback?.Invoke(NextResult);
        }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        string action, type;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(className + "." + fieldName);
        }

        /// <summary>Intent builders record what they set and return the intent.</summary>
        public T Call<T>(string methodName, params object[] args) where T : AndroidJavaObject
        {
            if (methodName == "setAction") action = (string)args[0];
            else if (methodName == "setType") type = (string)args[0];
            else if (methodName == "putExtra") extras[(string)args[0]] = args[1];
            return (T)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "startActivity") return;
            AndroidJavaObject intent = (AndroidJavaObject)args[0];
            Console.WriteLine("[Android] startActivity action=" + intent.action + " type=" + intent.type
                + " text=" + string.Join(" ", intent.extras.Values));
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
