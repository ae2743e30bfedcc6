/*
 * Plain data record for one gem socket: its index, position, type, icon, level, name, attributes,
 * quality, goods ID, effect ID and lock level.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;
using ProtoGoods;
using ProtoCommon;

public class InlayGemHoleInfo
{
    public int mIndex;      //序号
    public Vector3 mPos;    
    public int mType;
    public int mIcon;
    public int mLevel;
    public string mName;
    public List<AttriTypeValueItem> mAttris;
    public int mQuality;
    public int mGoodsID;
    public int mEffectID;
    public int mLockLevel;
}
