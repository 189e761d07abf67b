/*
 * Stand-in for Unity's bridge to Android Java (AndroidJavaObject, AndroidJavaClass, AndroidJNI,
 * AndroidJNIHelper) on a device with the game's ad, billing and notification SDK, which is not
 * rebuilt. Every call is logged as "[Android] class.method(args)". A call that returns a value
 * answers default(T) (no ad ready, switches off, nothing paid) unless the static OnCall hook, which
 * only a test sets to play the SDK's part, answers it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>class, method, arguments: the answer, or null for the default one.</summary>
        public static Func<string, string, object[], object> OnCall;

        static readonly List<AndroidJavaObject> handles = new List<AndroidJavaObject> { null };
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            if (!(this is AndroidJavaClass))
            {
                Invoke<object>("<init>", args);
            }
        }

        public override string ToString()
        {
            return className;
        }

        T Invoke<T>(string method, object[] args)
        {
            Debug.Log("[Android] " + className + "." + method + "(" + string.Join(", ", args.Select(a => Convert.ToString(a))) + ")");
            object answer = OnCall == null ? null : OnCall(className, method, args);
            return answer is T ? (T)answer : default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Invoke<T>(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke<object>(methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaClass(fieldName);
            }
            return Invoke<T>(fieldName, new object[0]);
        }

        public IntPtr GetRawObject()
        {
            if (!handles.Contains(this))
            {
                handles.Add(this);
            }
            return (IntPtr)handles.IndexOf(this);
        }

        public IntPtr GetRawClass()
        {
            return GetRawObject();
        }

        internal static object CallByHandle(IntPtr obj, string method, object[] args)
        {
            return handles[(int)obj].Invoke<object>(method, args);
        }

        public void Dispose()
        {
            handles.Remove(this);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public struct jvalue
    {
        public object l;
    }

    public static class AndroidJNIHelper
    {
        internal static readonly List<string> methods = new List<string> { null };

        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
        {
            methods.Add(methodName);
            return (IntPtr)(methods.Count - 1);
        }

        public static jvalue[] CreateJNIArgArray(object[] args)
        {
            return args.Select(a => new jvalue { l = a }).ToArray();
        }
    }

    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
        {
            AndroidJavaObject.CallByHandle(obj, AndroidJNIHelper.methods[(int)methodID], args.Select(a => a.l).ToArray());
            return IntPtr.Zero;
        }
    }
}
