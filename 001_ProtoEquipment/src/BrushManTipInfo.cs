/*
 * Carries an anqi data item, a self flag, a type and an index to a tip view. Type and index
 * default to 0.
 */
using UnityEngine;
using ProtoAnqi;

public class BrushManTipInfo {
    public ProtoAnqi.AnqiDataItem anQiItem;
    public bool self;
    public int type;
    public int anqiindex;

    public BrushManTipInfo(ProtoAnqi.AnqiDataItem pAnqi, bool bSelf, int bType = 0, int banqiindex = 0) {
        anQiItem = pAnqi;
        self = bSelf;
        type = bType;
        anqiindex = banqiindex;
    }
}
