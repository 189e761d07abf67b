/*
 * Holds one row of the level table: FormatTxtData fills the id, scene name, the spawn point, finish
 * trigger and calculate items vectors (each written x,y,z), the trigger prefab path and the flag
 * list (written 1,2,3) from the columns in that order.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// ReSharper disable once CheckNamespace
public class LevelConfigContent : BaseContent
{
    public string SceneName;

    public Vector3 SpawnPointPos;

    public Vector3 SpawnPointAngle;

    public Vector3 FinishTriggerLocalPos;

    public Vector3 FinishTriggerLocalAngle;

    public Vector3 FinishTriggerLocalScale;

    public Vector3 CalculateItemsLoaclPos;

    public Vector3 CalculateItemsLocalAngle;

    public Vector3 CalculateItemsSacle;

    public string ItemTriggerPath;

    public List<int> FlagList;

    public override void FormatTxtData(List<string> rowData)
    {
        Id = int.Parse(rowData[0]);

        SceneName = rowData[1];

        SpawnPointPos = ParseVector3(rowData[2]);

        SpawnPointAngle = ParseVector3(rowData[3]);

        FinishTriggerLocalPos = ParseVector3(rowData[4]);

        FinishTriggerLocalAngle = ParseVector3(rowData[5]);

        FinishTriggerLocalScale = ParseVector3(rowData[6]);

        CalculateItemsLoaclPos = ParseVector3(rowData[7]);

        CalculateItemsLocalAngle = ParseVector3(rowData[8]);

        CalculateItemsSacle = ParseVector3(rowData[9]);

        ItemTriggerPath = rowData[10];

        FlagList = new List<int>();
        foreach (string flag in rowData[11].Split(','))
        {
            FlagList.Add(int.Parse(flag));
        }
    }

    private static Vector3 ParseVector3(string text)
    {
        string[] xyz = text.Split(',');
        return new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture),
            float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
    }
}
