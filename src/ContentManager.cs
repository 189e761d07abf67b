/*
 * Loads the tab-separated config tables from Resources/Config once, on first access to Instance:
 * the first line holds the column names and each further line is one row, keyed by its Id.
 * FindContent returns the row with the given id, or null when the table has none.
 */
using System.Collections.Generic;
using UnityEngine;

// ReSharper disable once CheckNamespace
public class ContentManager
{
    private static ContentManager _instance = null;

    private static readonly object _lock = new object();

    public Dictionary<int, GoodsConfigContent> DicGoodsConfigContents;

    public Dictionary<int, LevelConfigContent> DicLevelConfigContents;

    public static ContentManager Instance
    {
        get
        {
            if (_instance == null)
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new ContentManager();
                        _instance.Init();
                    }
                }
            }
            return _instance;
        }
    }

    private void Init()
    {
        DicGoodsConfigContents = LoadContents<GoodsConfigContent>("Config/GoodsConfig");
        DicLevelConfigContents = LoadContents<LevelConfigContent>("Config/LevelConfig");
    }

    private Dictionary<int, T> LoadContents<T>(string path) where T : BaseContent, new()
    {
        Dictionary<int, T> contents = new Dictionary<int, T>();
        string[] lines = Resources.Load<TextAsset>(path).text.Replace("\r", string.Empty).Split('\n');
        // Line 0 holds the column names.
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Trim().Length == 0)
            {
                continue;
            }
            T content = new T();
            content.FormatTxtData(new List<string>(lines[i].Split('\t')));
            contents[content.Id] = content;
        }
        return contents;
    }

    public T FindContent<T>(int id, Dictionary<int, T> dic) where T : BaseContent
    {
        T content;
        if (dic.TryGetValue(id, out content))
        {
            return content;
        }
        return null;
    }
}
