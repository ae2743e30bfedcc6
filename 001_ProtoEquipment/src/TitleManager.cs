/*
 * Keeps the title groups in a lazily created single instance and looks up, changes and queries
 * titles within them. GetTitle finds a title by group type and title id. ActiviteTitle, WearTitle
 * and UpdateTitle each start with that lookup and do nothing when it returns null. SetTitleList
 * replaces the whole list.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoTitle;
using ProtoCommon;

public class TitleManager
{
    private static TitleManager mInstance;

    private List<TitleBaseItem> mList;

    private List<AttriTypeValueItem> mAttris;

    public static TitleManager GetInst()
    {
        if (mInstance == null)
        {
            mInstance = new TitleManager();
        }

        return mInstance;
    }

    public void SetTitleList(List<TitleBaseItem> list)
    {
        if (mList == null)
        {
            mList = new List<TitleBaseItem>();
        }
        // The list is kept by reference, so later changes to the caller's list show up here.
        mList = list;
    }

    public List<TitleBaseItem> GetList()
    {
        return mList;
    }

    public List<AttriTypeValueItem> GetAttris()
    {
        return mAttris;
    }

    public TitleItem GetTitle(int type, int id)
    {
        // mList must have been set by SetTitleList before any lookup.
        var cout = mList.Count;
    
        for (int i = 0; i < cout ;i++)
        {
            TitleBaseItem titleBase = mList[i];

            if (titleBase.titleIndexId != type)
            {
                continue;
            }

            var count = titleBase.titleItem.Count;
            for (int j = 0; j < count;j++)
            {
                TitleItem titleItems = titleBase.titleItem[j];
                if (titleItems.titleId == id)
                {
                    return titleItems;
                }
                else
                {
                    continue;
                }

            }

            // Only the first group whose titleIndexId matches type is searched; if the id is not
            // in that group, the search stops and null is returned.
            break;
        }

        return null;

    }

    public void ActiviteTitle(int type, int id, bool isActivite)
    {
        TitleItem t = GetTitle(type, id);
        if (t == null)
        {
            return;
        }
        t.flag = isActivite;
    }

    public void WearTitle(int type, int id, bool isWear)
    {
        TitleItem t = GetTitle(type, id);
        if (t == null)
        {
            return;
        }

        // Wearing or taking off a title both set its flag to true.
        t.flag = true;
        t.wearFlag = isWear;
    }

    public bool IsActivite(TitleBaseItem titleType)
    {
        // Returns true as soon as any title in the group has flag set, and false for an empty
        // group.
        for (int i = 0; i < titleType.titleItem.Count; i++)
        {
            TitleItem info = titleType.titleItem[i];
            if (info.flag)
            {
                return true;
            }
        }
        return false;
    }
    public void UpdateTitle(int type,TitleItem item)
    {
        TitleItem it = GetTitle(type, item.titleId);
        if (it == null)
        {
            return;
        }
        // Only overTime is copied from item; its other fields are ignored.
        it.overTime = item.overTime;
    }
}
