/*
 * Reads sprite prototype rows through the ASteinDataForm base and serves them by protoId.
 * InternalProcessData turns one row into a SpriteProtoData, splitting the bodyparts column the
 * same way as SpriteProtoData.Create(string, string). InitAllData gathers the loaded rows into the
 * lookup that GetSpriteProto reads. InitAllData must run first, since the map is null until then.
 */
using System.Collections.Generic;
using LormeZa;
using UnityEngine;

public class SpriteProtoDataForm : ASteinDataForm
{
    static SpriteProtoDataForm mInstance;
    Dictionary<string, SpriteProtoData> mIdToProtoDic;

    /// <summary>
    /// Private, so instances come only through GetInstance.
    /// </summary>
    SpriteProtoDataForm()
    {
    }

    public static SpriteProtoDataForm GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SpriteProtoDataForm();
        }
        return mInstance;
    }

    public SpriteProtoData GetSpriteProto(string id)
    {
        // A missing id is logged as an error and yields null, so callers have to check the result.
        if (mIdToProtoDic.ContainsKey(id))
        {
            return mIdToProtoDic[id];
        }
        else
        {
            Debug.LogError("Cannot fine sprite proto with id[" + id + "]");
        }
        return null;
    }

    protected override IClientData InternalProcessData()
    {
        SpriteProtoData data = new SpriteProtoData();
        data.protoId = base.ReadUTF8("protoId");
        data.bipResName = base.ReadUTF8("bipRes");
        data.bodypartDic = new Dictionary<string, string>();
        string strBodypartList = base.ReadUTF8("bodyparts");
        string[] strList = strBodypartList.Split(',', ';');
        for (int i = 0; i + 1 < strList.Length; i += 2)
        {
            data.bodypartDic.Add(strList[i], strList[i + 1]);
        }
        return data;
    }

    protected override void InitAllData()
    {
        mIdToProtoDic = new Dictionary<string, SpriteProtoData>();
        List<IClientData> retList = base.LoadAll();
        mIdToProtoDic.Clear();
        foreach (IClientData item in retList)
        {
            SpriteProtoData data = item as SpriteProtoData;
            // When protoIds repeat, the first row loaded is kept and later ones are ignored.
            if (mIdToProtoDic.ContainsKey(data.protoId))
            {
                continue;
            }
            mIdToProtoDic.Add(data.protoId, data);
        }
    }
}
