/*
 * Maps the device's GPU and total memory to a performance level from 0 to 3. It loads a
 * PhoneSetting asset and builds an upper-cased "vendor name" string. For Adreno, PowerVR ("POWER")
 * or Mali it scans that family's tiered keyword lists, and the first tier containing a matching
 * keyword sets the level. If nothing matches, total memory alone picks the level, and memory
 * thresholds then cap whatever level was chosen.
 */
using System;
using Albenor;
using UnityEngine;

public static class PerformanceLevelUtil
{//PhoneSetting的三个列表中用","区分独立的词语，不能出现空格
    public static int PerformanceLevel()
    {
        int level = -1;
        PhoneSetting setting = Resources.Load<PhoneSetting>("PhoneSeting");
        string cardName = SystemInfo.graphicsDeviceVendor + " " + SystemInfo.graphicsDeviceName;
        // Contains is case sensitive, so keywords in PhoneSetting only match if they are written
        // in upper case.
        cardName = cardName.ToUpper();
        if (cardName.Contains("ADRENO"))
        {
            // Tier index i gives level 3 - i, so Adreno tiers 0..3 give levels 3..0. PowerVR and
            // Mali scan three tiers, so a keyword match gives them 3..1. An empty entry, such as
            // one left by a trailing comma, matches any name.
            for (int i = 0; i < 4; i++)
            {
                var data = setting.Adreno[i].Split(',');
                foreach (string key in data)
                {
                    if (cardName.Contains(key))
                    {
                        level = 3 - i;
                        break;
                    }
                }
                // The break above only leaves the foreach, so this check is what stops later tiers
                // from overwriting a match.
                if (level != -1)
                    break;
            }
        }
        else if (cardName.Contains("POWER"))
        {
            for (int i = 0; i < 3; i++)
            {
                var data = setting.PowerVR[i].Split(',');
                foreach (string key in data)
                {
                    if (cardName.Contains(key))
                    {
                        level = 3 - i;
                        break;
                    }
                }
                if (level != -1)
                    break;
            }
        }
        else if (cardName.Contains("MALI"))
        {
            for (int i = 0; i < 3; i++)
            {
                var data = setting.Mali[i].Split(',');
                foreach (string key in data)
                {
                    if (cardName.Contains(key))
                    {
                        level = 3 - i;
                        break;
                    }
                }
                if (level != -1)
                    break;
            }
        }

        int memory = MemoryInfoUtil.getTotalMemory();
        if (level == -1)
        {
            // Example: no keyword matched and memory is 4000, which is not above 5200 but is above
            // 3200, so the level is 2.
            if (memory > 5200)
                level = 3;
            else if (memory > 3200)
                level = 2;
            else if (memory > 2200)
                level = 1;
            else
                level = 0;
        }
        // These caps can only lower a level. Example: a keyword gives level 3 but memory is 2000;
        // the second check lowers it to 1, and the third no longer applies.
        if (level > 0 && memory < 1600)
        {
            level = 0;
        }
        if (level > 1 && memory < 2600)
        {
            level = 1;
        }
        if (level > 2 && memory < 3600)
        {
            level = 2;
        }
        return level;
    }
}
