/*
 * Runs a five-strip slot reel that rolls from StartIndex to EndIndex. SetContentImpl binds 1, 2,
 * 3, 4 and -1 to five RollItem strips, and each value names the strip to fill next. StartRoll
 * fills strip 0. Each RollItem.SetIcons then raises SetContent, which the container subscription
 * passes to ProcessSetIcon so it can fill the next strip. When the strip holding -1 is reached,
 * the reel tweens, or it completes at once if the setting skips the roll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class FenglingSlotItem : ASUIItemBase
{
    ContainerWidget mRollContainer;
    public bool IsRotate;
    const int ROLLCOUNT = 5;
    const float ROLLTIME = 4.0f;
    const int PERCELLHEIGHT = 94;
    int StartIndex;
    public int EndIndex;
    Vector3 mEndPosition = new Vector3(0, -3196, 0);
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "rollContainer":
                mRollContainer = widget as ContainerWidget;
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        RollItem prefab = OwnerModule.LoadGameObject("rollItem").EnsureComponent<RollItem>();
        mRollContainer.SetPrefab(prefab);
        mRollContainer.container.OnItemEvent += ItemEvent;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        mRollContainer.container.OnItemEvent -= ItemEvent;
    }

    public override void SetContentImpl(object content)
    {
        // Strip i gets i+1 as its NextIndex, so strips fill in order 0 to 4, and the -1 on strip 4
        // ends the chain.
        object[] vals = { 1, 2, 3, 4, -1 };
        mRollContainer.SetContents(vals);
        SetStartIndex(Convert.ToInt32(content));
    }

    public void SetStartIndex(int index)
    {
        IsRotate = false;
        StartIndex = index;
        (mRollContainer.container.GetItem(0) as RollItem).SetHeadIcon(index);
        mRollContainer.container.Reposition();
    }

    public void SetEndIndex(int endIndex)
    {
        EndIndex = endIndex;
    }

    public void StartRoll()
    {
        IsRotate = true;
        var item = (mRollContainer.container.GetItem(0) as RollItem);
        item.SetIcons(GodWeaponManager.GetInstance().GetRandomIconsByStart(StartIndex, StartIndex));
    }

    void ItemEvent(int eventOp, ASUIItemBase item)
    {
        switch (eventOp)
        {
            case ItemEventOp.SetContent:
                ProcessSetIcon(item);
                break;
        }
    }

    void ProcessSetIcon(ASUIItemBase item)
    {
        var rollItem = item as RollItem;
        // Only the last strip holds -1, so reaching it means all five strips have their icons.
        if(rollItem.NextIndex == -1)
        {
            var settingData = RoleCharacter.GetInstance().RolePlayer.settingsData;
            if(settingData.SkipGodWeaponFengling)
            {
                OnComplete();
            }
            else
            {
                Roll();
            }
            
        }
        else if(rollItem.NextIndex == 4)
        {
            // Strip 4 is the strip seen when the reel stops, so its icons are chosen to end at
            // EndIndex with StartIndex also passed in.
            RollItem dstitem = mRollContainer.container.GetItem(rollItem.NextIndex) as RollItem;
            dstitem.SetIcons(GodWeaponManager.GetInstance().GetRandomIconsByEnd(EndIndex, StartIndex));
        }
        else
        {
            RollItem dstitem = mRollContainer.container.GetItem(rollItem.NextIndex) as RollItem;
            dstitem.SetIcons(GodWeaponManager.GetInstance().GetRandomIcons(rollItem.NextIndex));
        }
    }

    void Roll()
    {
        // iTween calls OnComplete by name on this gameObject after the 4-second move, so renaming
        // that method stops completion without any compile error.
        iTween.MoveTo(mRollContainer.container.gameObject, iTween.Hash("position", mEndPosition, "islocal", true, "easeType", iTween.EaseType.easeInOutExpo, "time", ROLLTIME, "oncomplete", "OnComplete", "oncompletetarget", gameObject));
    }

    void OnComplete()
    {
        // The final index becomes the next start. The position reset and Stop also cover the skip
        // path, where no tween ran.
        SetStartIndex(EndIndex);
        mRollContainer.container.transform.localPosition = Vector3.zero;
        iTween.Stop(mRollContainer.container.gameObject);
        InvokeItemEvent(ItemEventOp.SetContent);
    }
}
public class RollItem : ASUIItemBase
{
    public int NextIndex;
    public int EndIndex;
    public override void SetContentImpl(object content)
    {
        NextIndex = Convert.ToInt32(content);
    }

    public void SetHeadIcon(int index)
    {
        transform.GetChild(0).GetComponent<UIIcon>().IconID = GodWeaponManager.GetInstance().GetFenglingIconByIndexId(index);
    }

    public void SetIcons(List<int> icons)
    {
        for (int i = 0; i < icons.Count; i++)
        {
            transform.GetChild(i).GetComponent<UIIcon>().IconID = icons[i];
        }
        // icons must be non-empty and no longer than the child count. EndIndex records the index
        // that the last icon stands for.
        EndIndex = GodWeaponManager.GetInstance().GetIndexByIconID(icons[icons.Count - 1]);
        InvokeItemEvent(ItemEventOp.SetContent);
    }
}
