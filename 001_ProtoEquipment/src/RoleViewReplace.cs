/*
 * Maps role view IDs from a "low" column to a "high" column and swaps IDs through that map unless
 * the low-model setting is on. A lazily created singleton holds the map. InitAllData fills it from
 * the records that InternalProcessData builds, one data row at a time.
 */
using System.Collections.Generic;

public class RoleViewReplace:ASteinDataForm
{
    private static RoleViewReplace mInstance;
    private Dictionary<int, int> mRoleViewReplaceDic = new Dictionary<int, int>();
    public static RoleViewReplace GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new RoleViewReplace();
        }
        return mInstance;
    }

    /// <summary>
    /// Returns the mapped "high" ID when one exists. When RoleLowModel is set, or id has no entry,
    /// id comes back unchanged. For example, a row with low=100 and high=200 turns 100 into 200 but
    /// leaves 101 as 101.
    /// </summary>
    public int GetReplaceRoleViewID(int id)
    {

        if (SettingsData.GetInstance().RoleLowModel)
        {
            return id;
        }

        if (mRoleViewReplaceDic.ContainsKey(id))
        {
            return mRoleViewReplaceDic[id];
        }

        return id;
    }

    protected override IClientData InternalProcessData()
    {
        RedViewReplaceInfo data = new RedViewReplaceInfo();
        data.preID = ReadInt("low");
        data.newID = ReadInt("high");
        return data;
    }

    protected override void InitAllData()
    {
        List<IClientData> datas = LoadAll();
        foreach (var n in datas)
        {
            // Records of any other type are skipped.
            RedViewReplaceInfo data = n as RedViewReplaceInfo;
            if (data == null)
            {
                continue;
            }
            // Indexer assignment instead of Add, so a repeated low ID keeps the last row's value
            // instead of throwing.
            mRoleViewReplaceDic[data.preID] = data.newID;
        }
    }
}


public class RedViewReplaceInfo : IClientData
{
    public int preID;
    public int newID;

    public int MainKey
    {
        get { return preID; }
    }
}
