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
        Engine.Reset();
        typeof(LorroFenSdkManager).GetField("_instace", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        FirstIn.RewardFromIntent = 0;
        I2.Loc.LocalizationManager.CurrentLanguage = null;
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

    /// <summary>The date PlayerData.Init takes as the last day played.</summary>
    protected static void SetResurgenceDate(DateTime date)
    {
        PlayerPrefs.SetInt("LastResurgenceYear", date.Year);
        PlayerPrefs.SetInt("LastResurgenceMonth", date.Month);
        PlayerPrefs.SetInt("LastResurgenceDay", date.Day);
    }

    protected bool Logged(string text)
    {
        return Log.Exists(line => line.Contains(text));
    }
}
