using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the lines the game logs (ShowLogUI lists them) and, on SendLog, writes them out to
/// gamelog.txt under persistentDataPath for the player to hand in.
/// </summary>
public class GameOutLog
{
    private const int MAX_LINES = 500;

    public static List<GameLogInfo> mLines = new List<GameLogInfo>();

    static GameOutLog()
    {
        Application.logMessageReceived += OnLog;
    }

    private static void OnLog(string condition, string stackTrace, LogType type)
    {
        GameLogInfo info = new GameLogInfo();
        info.type = type;
        info.info = (type == LogType.Error || type == LogType.Exception) ? condition + "\n" + stackTrace : condition;
        mLines.Add(info);
        if (mLines.Count > MAX_LINES)
        {
            mLines.RemoveAt(0);
        }
    }

    public static void SendLog()
    {
        StringWriter writer = new StringWriter();
        for (int i = 0; i < mLines.Count; ++i)
        {
            writer.WriteLine(mLines[i].type + ": " + mLines[i].info);
        }
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "gamelog.txt"), writer.ToString());
    }
}
