/*
 * The shared start and check of every test: the engine is reset and the game's static singletons
 * dropped, as in a new run of the program; the test fails when the engine logged an exception.
 * Tests run one at a time, since the engine is static.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest : IDisposable
{
    /// <summary>Every message the game logged, in order.</summary>
    protected readonly List<string> Log = new List<string>();

    /// <summary>The SDK's answers, keyed by "Method(firstArg)" or by "Method".</summary>
    protected readonly Dictionary<string, object> Sdk = new Dictionary<string, object>();

    private readonly List<string> _exceptions = new List<string>();

    protected EngineTest()
    {
        NewRun(false);
        Application.logMessageReceived += OnLog;
        AndroidJavaObject.OnCall = (cls, method, args) =>
        {
            object answer;
            if (args.Length > 0 && Sdk.TryGetValue(method + "(" + args[0] + ")", out answer))
            {
                return answer;
            }
            return Sdk.TryGetValue(method, out answer) ? answer : null;
        };
    }

    /// <summary>A new run of the program: the saved PlayerPrefs kept unless told otherwise.</summary>
    protected static void NewRun(bool keepSavedPrefs = true)
    {
        if (keepSavedPrefs)
        {
            PlayerPrefs.Save();
        }
        Engine.Reset(keepSavedPrefs);
        typeof(LorroFenSdkManager).GetField("_instace", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        FirstIn.RewardFromIntent = 0;
        // The plug-ins' memory goes with the run too.
        foreach (FieldInfo field in typeof(I2.Loc.LocalizationManager).GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static))
        {
            field.SetValue(null, null);
        }
    }

    private void OnLog(string condition, string stackTrace, LogType type)
    {
        Log.Add(condition);
        if (type == LogType.Exception)
        {
            _exceptions.Add(condition + "\n" + stackTrace);
        }
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        AndroidJavaObject.OnCall = null;
        Assert.Empty(_exceptions);
    }

    protected static void Frames(int count, float seconds = 1f / 60f)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(seconds);
        }
    }

    protected static void Tap(Button button)
    {
        button.OnPointerClick(new PointerEventData(null));
    }

    protected static void Tap(string name)
    {
        Tap(GameObject.Find(name).GetComponent<Button>());
    }

    /// <summary>Loads the menu scene as FirstIn would and runs its first frame.</summary>
    protected static MainUtility StartGarage()
    {
        Scenes.Register();
        SceneManager.LoadScene("Garage");
        Engine.Frame();
        return MainUtility.Instance;
    }

    /// <summary>A scene object built inactive, as a scene holds it until it is activated.</summary>
    protected static GameObject Inactive(string name, Transform parent = null)
    {
        return Scenes.Make(name, parent, false);
    }

    /// <summary>Stores a date under each record named ("LastResurgence": the last day played).</summary>
    protected static void SetDate(DateTime date, params string[] records)
    {
        foreach (string record in records)
        {
            PlayerPrefs.SetInt(record + "Year", date.Year);
            PlayerPrefs.SetInt(record + "Month", date.Month);
            PlayerPrefs.SetInt(record + "Day", date.Day);
        }
    }

    protected bool Logged(string text)
    {
        return Log.Exists(line => line.Contains(text));
    }
}
