/*
 * Stand-in for the Umeng analytics SDK (namespace Umeng), which is not rebuilt: each event is
 * logged as "[Umeng] ..." with its values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Umeng
{
    public static class GA
    {
        public static void StartLevel(string level)
        {
            Debug.Log("[Umeng] GA.StartLevel(" + level + ")");
        }

        public static void FailLevel(string level)
        {
            Debug.Log("[Umeng] GA.FailLevel(" + level + ")");
        }

        public static void FinishLevel(string level)
        {
            Debug.Log("[Umeng] GA.FinishLevel(" + level + ")");
        }

        public static void Buy(string item, int amount, double price)
        {
            Debug.Log("[Umeng] GA.Buy(" + item + ", " + amount + ", " + price + ")");
        }
    }

    public static class Analytics
    {
        public static void Event(string eventId, string label)
        {
            Debug.Log("[Umeng] Analytics.Event(" + eventId + ", " + label + ")");
        }

        public static void Event(string eventId, Dictionary<string, string> attributes)
        {
            Debug.Log("[Umeng] Analytics.Event(" + eventId + ", {" + string.Join(", ", attributes.Select(p => p.Key + "=" + p.Value)) + "})");
        }
    }
}
