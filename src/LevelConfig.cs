/*
 * In Awake, lays out the loaded level from the config row that matches PlayerData's current level
 * index. It moves the spawn point, finish trigger, win effect and scoring items, instantiates the
 * level's trigger prefab from Resources, and hands the row's flag list to the item manager.
 * Because this runs in Awake, the layout is in place before other scripts run Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class LevelConfig : MonoBehaviour
{

    public ItemManager CurItemManager;
    public Transform ItemTriggerRoot;    
    public Transform SpawnPoint;
    public Transform CalculateItems;
    public Transform FinishTrigger;
    public Transform WinEffect;
    // Use this for initialization
    void Awake()
    {
        LevelConfigContent levelConfigContent =
            FindLevelConfigContentByLevelIndex(PlayerData.Instace.CurLevelIndex);
        // The spawn point takes world position and angles, while the finish trigger and calculate
        // items below take values relative to their parents.
        SpawnPoint.position = levelConfigContent.SpawnPointPos;
        SpawnPoint.eulerAngles = levelConfigContent.SpawnPointAngle;

        this.FinishTrigger.localPosition = levelConfigContent.FinishTriggerLocalPos;
        this.FinishTrigger.localEulerAngles = levelConfigContent.FinishTriggerLocalAngle;
        this.FinishTrigger.localScale = levelConfigContent.FinishTriggerLocalScale;
        // The win effect follows the finish trigger on x and z but keeps its own height.
        WinEffect.localPosition = new Vector3(levelConfigContent.FinishTriggerLocalPos.x,
                    WinEffect.localPosition.y, levelConfigContent.FinishTriggerLocalPos.z);
        this.CalculateItems.localPosition = levelConfigContent.CalculateItemsLoaclPos;
        this.CalculateItems.localEulerAngles = levelConfigContent.CalculateItemsLocalAngle;
        this.CalculateItems.localScale = levelConfigContent.CalculateItemsSacle;


        LoadNormalTriggerSouce(levelConfigContent.ItemTriggerPath, ItemTriggerRoot);

        CurItemManager._stages.Clear();
        CurItemManager._stages = levelConfigContent.FlagList;


    }

    // Update is called once per frame
    void Update()
    {

    }

    void Start()
    {

    }

    LevelConfigContent FindLevelConfigContentByLevelIndex(int levelIndex)
    {
        ContentManager cManager = ContentManager.Instance;
        return cManager.FindContent<LevelConfigContent>(levelIndex, cManager.DicLevelConfigContents);
    }


    /// <summary>
    /// 加载trigger资源
    /// </summary>
    /// <param name="path"></param>
    /// <param name="parent"></param>
    void LoadNormalTriggerSouce(string path, Transform parent)
    {
        // The prefab at the row's ItemTriggerPath is cloned under ItemTriggerRoot, then given zero
        // local rotation and position so it sits exactly at the root.
        GameObject normalTrigger = Object.Instantiate(Resources.Load(path, typeof(GameObject)), parent) as GameObject;
        normalTrigger.transform.localEulerAngles = Vector3.zero;
        normalTrigger.transform.localPosition = Vector3.zero;
        normalTrigger.SetActive(true);
    }

}
