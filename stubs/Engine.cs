/*
 * Stand-in for the Unity engine's player loop, which the host (the example or a test) drives:
 * Engine.Frame advances Time, moves pending async scene loads on, gives each enabled behaviour on
 * an active object its Start and then its Update, and resumes coroutines. An exception thrown by a
 * callback is logged with Debug.LogException and the loop goes on, as in the engine. Also Time,
 * Input, KeyCode, WaitForSeconds and AsyncOperation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static int frameCount;

        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// Only Start and Update reach scripts here. FixedUpdate and LateUpdate, which Unity also
        /// calls each frame, are never called.
        /// </summary>
        public static void Frame(float seconds = 1f / 60f)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (AsyncOperation load in loads.ToArray())
            {
                load.Advance();
            }
            List<MonoBehaviour> running = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed && go.activeInHierarchy)
                    {
                        if (!mb.started)
                        {
                            mb.started = true;
                            if (Call(mb, "Start") is IEnumerator routine)
                            {
                                StartCoroutine(mb, routine);
                            }
                        }
                        running.Add(mb);
                    }
                }
            }
            foreach (MonoBehaviour mb in running)
            {
                if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    Call(mb, "Update");
                }
            }
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.steppedFrame < frameCount && Ready(co))
                {
                    Step(co);
                }
            }
            keysDown.Clear();
        }

        /// <summary>
        /// A pressed key counts as down only for the next Frame, which clears it at its end. Unity
        /// reads the real keyboard instead.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        /// <summary>
        /// Drops everything, as a new run of the program; PlayerPrefs are left empty, or read back
        /// from PlayerPrefs.txt as a program start does when keepSavedPrefs is set.
        /// </summary>
        public static void Reset(bool keepSavedPrefs = false)
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.transform.parent == null)
                {
                    go.DestroyHierarchy();
                }
            }
            coroutines.Clear();
            keysDown.Clear();
            loads.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            QuitRequested = false;
            SceneManager.Reset();
            PlayerPrefs.Clear(keepSavedPrefs);
        }

        internal static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        internal static object Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            return m == null ? null : Invoke(m, mb, null);
        }

        internal static object Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(method.IsStatic ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static bool Ready(Coroutine co)
        {
            if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
            {
                coroutines.Remove(co);
                return false;
            }
            return co.waitFor != null ? co.waitFor.isDone : Time.time >= co.resumeTime;
        }

        static void Step(Coroutine co)
        {
            co.steppedFrame = frameCount;
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(co);
                return;
            }
            object current = co.routine.Current;
            co.waitFor = current as AsyncOperation;
            co.resumeTime = current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.GetKeyDown(key);
        }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        E = 101,
        H = 104,
        T = 116
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;

        public float progress { get; private set; }

        public bool isDone { get; private set; }

        /// <summary>
        /// Finishes over two frames, first reaching 0.9 and then loading the scene and setting
        /// isDone, whatever the scene's size. In Unity, progress grows with the real loading and
        /// the time varies.
        /// </summary>
        internal void Advance()
        {
            if (progress < 0.9f)
            {
                progress = 0.9f;
                return;
            }
            Engine.loads.Remove(this);
            SceneManager.LoadScene(sceneName);
            progress = 1;
            isDone = true;
        }
    }
}
