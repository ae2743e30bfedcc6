/*
 * Collects the "high" column of every row into a set, and GetReplaceEffectViewID maps an effect id
 * in that set to the same id with a trailing 0.
 */
using System.Collections.Generic;
public class EffectView : ASteinDataForm
{
    private static EffectView mInstance;

    private HashSet<string> mEffectList = new HashSet<string>();

    public static EffectView GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new EffectView();
        }

        return mInstance;
    }

    public string GetReplaceEffectViewID(string id)
    {
        // The id "0" is returned as is; e.g. "1203" becomes "12030" only if it was listed.
        if (id.Equals("0"))
        {
            return id;
        }
        if (mEffectList.Contains(id))
        {
            return string.Format("{0}0", id);
        }
        return id;
    }

    protected override IClientData InternalProcessData()
    {
        string high = ReadUTF8("high");
        if (!mEffectList.Contains(high))
        {
            mEffectList.Add(high);
        }
        // Rows are kept only in the set, so no row object is returned.
        return null;
    }

    protected override void InitAllData()
    {
        LoadAll();
    }
}
