// Stand-in for Unity's Android bridge: each call prints one line (class, method, arguments); a runnable argument is run, as on the phone's UI thread.
using System;
using System.Linq;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaObject(string className) { this.className = className; }

        public void Call(string method, params object[] args) { Invoke(method, args); }
        /// <summary>
        /// Returns default(T) without calling Java, unlike Unity, which returns the Java method's
        /// result.
        /// </summary>
        public T Call<T>(string method, params object[] args) { Invoke(method, args); return default(T); }
        public void CallStatic(string method, params object[] args) { Invoke(method, args); }
        public T CallStatic<T>(string method, params object[] args) { Invoke(method, args); return default(T); }

        public T GetStatic<T>(string field)
        {
            Invoke(field, new object[0]);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + field) : default(T);
        }

        void Invoke(string method, object[] args)
        {
            Console.WriteLine(className + "." + method + "(" + string.Join(", ", args.Select(a => a is AndroidJavaRunnable ? "runnable" : a)) + ")");
            // Runs at once, on the calling thread.
            foreach (var run in args.OfType<AndroidJavaRunnable>()) run();
        }

        public override string ToString() { return className; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
