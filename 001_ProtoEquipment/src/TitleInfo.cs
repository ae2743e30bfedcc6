/*
 * Plain data for titles. Groups (TitleBaseItem) hold titles (TitleItem), and each title holds its
 * attribute rows (TitleAttr). The outer class adds a total attribute list, the group list and a
 * flag for whether titles are enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoTitle;
using ProtoCommon;

public class TitleInfo
{
    public class TitleBaseItem
    {
        public int TitleBaseId;
        public string TitleBaseName;
        public List<TitleItem> TitleList;
    }

    public class TitleItem
    {
        public int TitleId;
        public string TitleName;
        public bool isOwn;
        public bool isWear;
        public string ValidityTime;
        public string GainWay;

        public List<TitleAttr> TitleAttrList;
    }

    public class TitleAttr
    {
        public string AttrName;
        public string value;
    }

    public bool titleFlag=false;     //称号是否开启判断

    public List<TitleAttr> TitleTotalAttrList;

    public List<TitleBaseItem> TitleBaselist;
}
