/*
 * Loads a data form whose rows hold one effect name per column and maps an effect id to a
 * replacement name depending on two SDK flags. Rows are keyed by their first column, and
 * GetEffectChannelReplaceID returns the column chosen by type, falling back to the given id when
 * the row is missing, the column is empty or neither flag is set.
 */
using System.Collections.Generic;
public class EffectChannelReplace : ASteinDataForm
{
    private static EffectChannelReplace mInstance;

    private Dictionary<string, EffectChannelInfo> mEffectChannelReplaceDic = new Dictionary<string, EffectChannelInfo>();

    public static EffectChannelReplace GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new EffectChannelReplace();
        }

        return mInstance;
    }

    /// <summary>
    /// The type argument indexes the five columns in load order; ids not present as a first column
    /// come back unchanged.
    /// </summary>
    public string GetEffectChannelReplaceID(string id, int type)
    {
        if (mEffectChannelReplaceDic.ContainsKey(id))
        {
            if (SDKConnecterRoot.sIsTW)
            {
                if (type == 1)
                {
                    // With sIsTW set, only type 1 is looked up; every other type returns the id as
                    // is.
                    string replaceId = mEffectChannelReplaceDic[id].effects[type];
                    if (string.IsNullOrEmpty(replaceId))
                    {
                        return id;
                    }
                    return replaceId;
                }

                return id;
            }
            else if (SDKConnecterRoot.sIsSea)
            {
                // With sIsSea set, any type is looked up, so it must be 0 to 4 here.
                string replaceId = mEffectChannelReplaceDic[id].effects[type];
                if (string.IsNullOrEmpty(replaceId))
                {
                    return id;
                }
                return replaceId;
            }
        }
        return id;
    }

    protected override IClientData InternalProcessData()
    {
        EffectChannelInfo info = new EffectChannelInfo();
        // The order of these reads fixes the type index used by GetEffectChannelReplaceID.
        info.effects.Add(ReadUTF8("CN"));
        info.effects.Add(ReadUTF8("TW"));
        info.effects.Add(ReadUTF8("EN"));
        info.effects.Add(ReadUTF8("TH"));
        info.effects.Add(ReadUTF8("VI"));

        return info;
    }

    protected override void InitAllData()
    {
        var infoList = LoadAll();
        foreach (var info in infoList)
        {
            EffectChannelInfo _info = info as EffectChannelInfo;
            if(_info == null)
            {
                continue;
            }

            // A later row with the same first column replaces the earlier one.
            mEffectChannelReplaceDic[_info.effects[0]] = _info;
        }
    }
}

public class EffectChannelInfo : IClientData
{
    public List<string> effects = new List<string>();

    /// <summary>The form files rows under the CN effect name; as a number it is the key, else 0.</summary>
    public int MainKey
    {
        get { int key; int.TryParse(effects.Count > 0 ? effects[0] : null, out key); return key; }
    }
}
