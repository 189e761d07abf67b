/*
 * Stand-in for Unity's Application, Debug and Screen: the game's build target is Android, the
 * version is the entry program's, the system language comes from the current UI culture; Debug
 * prints to the console and raises Application.logMessageReceived; Quit asks the host to stop.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android = 11
    }

    public enum SystemLanguage
    {
        Chinese = 6,
        English = 10,
        ChineseSimplified = 40,
        ChineseTraditional = 41
    }

    public enum LogType
    {
        Error = 0,
        Log = 3,
        Exception = 4
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// This is always Android here, whatever machine runs it. Unity reports the platform
        /// actually running.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static string version
        {
            get
            {
                Assembly entry = Assembly.GetEntryAssembly();
                return entry == null ? string.Empty : entry.GetName().Version.ToString();
            }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (culture.TwoLetterISOLanguageName != "zh")
                {
                    return SystemLanguage.English;
                }
                if (culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK"))
                {
                    return SystemLanguage.ChineseTraditional;
                }
                return culture.Name.Contains("Hans") || culture.Name.EndsWith("CN") ? SystemLanguage.ChineseSimplified : SystemLanguage.Chinese;
            }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("[Application] OpenURL(" + url + ")");
        }

        /// <summary>
        /// Quit only sets Engine.QuitRequested for the host loop to see. Unlike Unity, which closes
        /// the player, scripts go on running until the host stops calling Frame.
        /// </summary>
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        internal static void Raise(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null)
            {
                logMessageReceived(condition, stackTrace, type);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Application.Raise(Convert.ToString(message), string.Empty, LogType.Log);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
            Application.Raise(Convert.ToString(message), string.Empty, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
            Application.Raise(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height stay 0 until SetResolution is called, unlike Unity, which reports the
        /// screen's size.
        /// </summary>
        public static int width { get; private set; }

        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }
}
