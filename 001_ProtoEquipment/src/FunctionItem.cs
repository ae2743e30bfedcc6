/*
 * Drives one menu button: icon, name, optional particle effect, red-point badge, countdown label
 * and hint bubble, all filled from an ActiveMenuInfo. While it is in a container it listens for
 * red-point changes, and it joins the frame updater only while a countdown is showing. A click
 * opens a secondary menu listing the sub-entries, or, for an entry without sub-entries, sends a
 * menu request to the game server and closes that secondary menu.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;


public class FunctionItem : ASUIItemBase, ILFUpdateListener
{
    UIIcon spriteIcon;          //图标
    UILabel timeCount;          //倒计时
    UILabel functionName;       //菜单名称
    GameObject redPoint;         //小红点
    ParticleEffectProxy pEffect;   //特效
    GameObject hintPanel;
    UILabel hintLabel;
    GameObject bg;
    public ActiveMenuInfo iconItem;    //菜单信息
    public int menuId;                 //菜单id


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Point":
                {
                    redPoint = widget.widgetGo;
                    break;
                }
            case "functionbtn":
                {
                    spriteIcon = widget.widgetGo.GetComponent<UIIcon>();
                    spriteIcon.useCd = false;
                    UIEventListener.Get(widget.widgetGo).onClick = this.OnFunctionClick;
                    // The proxy is made once per item and reused, with only the played effect
                    // changing per content.
                    if (pEffect == null)
                    {
                        pEffect = new ParticleEffectProxy(widget.widgetGo);
                    }
                    pEffect.SetAttachToPanel(true); 
                    pEffect.SetScale(1f);
                }
                break;
            case "timeCount":
                {
                    timeCount = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "functionName":
                {
                    functionName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "hintPanel":
                hintPanel = widget.widgetGo;
                break;
            case "hint":
                hintLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "funtion_bg":
                bg = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // Subscribed here and unsubscribed in OnRemove, so every red-point change refreshes each
        // button in a container.
        RedPointSystem.GetInstance().onMenuPointChangeInvoke += OnRedPointChangeInvoke;
    }

    public override void OnRemove()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
        base.OnRemove();
        RedPointSystem.GetInstance().onMenuPointChangeInvoke -= OnRedPointChangeInvoke;
    }

    void OnDestroy()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    void RefreshPoint()
    {
        if (iconItem == null || iconItem.item == null)
        {
            return;
        }
      
        // A parent entry shows the badge if any sub-entry has a red point; its own menuId is
        // checked only when there are no sub-entries.
        if(iconItem.subItems.Count > 0)
        {
            bool show = false;
            for (int i = 0; i < iconItem.subItems.Count; i++)
            {
                if (RedPointSystem.GetInstance().IsMenuFunctionHavePoint(iconItem.subItems[i].item.menuId))
                {
                    show = true;
                    break;
                }
            }
            redPoint.SetActive(show);
        }
        else
        {
            redPoint.SetActive(RedPointSystem.GetInstance().IsMenuFunctionHavePoint(iconItem.item.menuId));
        }
    }

    void OnRedPointChangeInvoke(int id, bool bAdd)
    {
        RefreshPoint();
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        // _itemData is stored as well because OnFunctionClick reads the entry from it.
        _itemData = content;
        iconItem = content as ActiveMenuInfo;
        menuId = iconItem.item.menuId;

        spriteIcon.IconID = iconItem.item.iconId;
        spriteIcon.mMakePerfect = true;
        functionName.text = iconItem.item.menuName;

        if (iconItem.item.effectId > 0)
        {
            pEffect.Play(iconItem.item.effectId.ToString(), false);
            pEffect.SetActive(true);
        }
        else
        {
            pEffect.Stop();
            pEffect.SetActive(false);
        }

        // Unregistering first means a reused item drops any countdown left from its previous
        // content before deciding whether this entry needs one.
        SDevidedUpdater.RemoveUpdateListener(this);
        if (iconItem.item.activeTimes > 0)
        {
            timeCount.gameObject.SetActive(true);
            if (iconItem.item.status == 0)
            {
                // The status picks the text format: 0 uses string 493, anything else 494. Both are
                // given the remaining seconds rounded up to whole minutes.
                timeCount.text = string.Format(ManualLangCommon.GetString(493),CommonTools.ConvertToHMS5(Mathf.CeilToInt(GetLeftTime / 60f)));
            }
            else
            {
                timeCount.text = string.Format(ManualLangCommon.GetString(494), CommonTools.ConvertToHMS5(Mathf.CeilToInt(GetLeftTime / 60f)));
            }
            SDevidedUpdater.AddUpdateListener(this);
        }
        else
        {
            timeCount.gameObject.SetActive(false);
        }

        RefreshPoint();
        hintPanel.SetActive(false);

        bg.SetActive(iconItem.item.foldShow);
    }

    public virtual void FrameUpdate(float deltaTime)
    {
        if (timeCount ==null)
        {
            return;
        }
        int LeftTime = GetLeftTime;
        if (LeftTime > 0)
        {
            if (iconItem.item.status == 0)
            {
                timeCount.text = string.Format(ManualLangCommon.GetString(493), CommonTools.ConvertToHMS5(Mathf.CeilToInt(LeftTime / 60f)));
            }
            else
            {
                timeCount.text = string.Format(ManualLangCommon.GetString(494), CommonTools.ConvertToHMS5(Mathf.CeilToInt(LeftTime / 60f)));
            }
        }
        else
        {
            // The activeSelf check means the label is hidden and the listener removed once, the
            // first time the time runs out.
            if (timeCount.gameObject.activeSelf)
            {
                timeCount.gameObject.SetActive(false);
                SDevidedUpdater.RemoveUpdateListener(this);
            }
        }
    }

    int GetLeftTime
    {
        get
        {
            // Seconds left are activeTimes plus startTime minus whole seconds since start-up: 600
            // plus 100 minus 250 gives 450, which shows as CeilToInt(7.5), that is 8 minutes.
            return iconItem.item.activeTimes - Mathf.FloorToInt(Time.realtimeSinceStartup) + iconItem.startTime;
        }
    }

    /// <summary>
    /// 点击触发新手引导处理的事件
    /// </summary>
    public void GuideOnClick()
    {
        // Goes through the same path as a real click, with no GameObject passed.
        OnFunctionClick(null);
    }

    /// <summary>
    /// 图标的显示或隐藏
    /// </summary>
    public void ShowOrHideIcon(bool show)
    {
        if (show)
        {
            // Hiding sets the icon id to 0, and showing restores it from the current entry.
            spriteIcon.IconID = iconItem.item.iconId;
        }
        else
        {
            spriteIcon.IconID = 0;
        }
    }

    public void OnFunctionClick(GameObject go)
    {
        try
        {
            hintPanel.SetActive(false);
            ActiveMenuInfo item = _itemData as ActiveMenuInfo;
            // The secondary menu is given this button's world position and the sub-entries to
            // list.
            if (item.subItems.Count > 0)
            {
                ActivityOpenInfo info = new ActivityOpenInfo();
                info.pos = this.transform.position;
                info.activityinfo = item.subItems;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SecMainFunction, info);
            }
            else
            {
                // Leaf entries send their menu id to the server and close any open secondary menu.
                SendGetDailyQuestInfo(item.item.menuId);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SecMainFunction, null);
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError (e.ToString());
        }
    }

    void SendGetDailyQuestInfo(int activityID)
    {
        ProtoMenu.C0153_MenuFuncReqMessage msg = new ProtoMenu.C0153_MenuFuncReqMessage();
        msg.menuId = activityID;

        // The current user's platform tokens, platform type and environment are attached only for
        // entries flagged uploadPlatInfo.
        if (iconItem.item.uploadPlatInfo)
        {
            msg.platTokenItem = new ProtoCommon.PlatformTokenItem();
            msg.platTokenItem.openkey = ClientUserData.CurUser.accessToken;
            msg.platTokenItem.refreshToken = ClientUserData.CurUser.refreshToken;
            msg.platTokenItem.payToken = ClientUserData.CurUser.payToken;
            msg.platTokenItem.pf = ClientUserData.CurUser.pf;
            msg.platTokenItem.pfkey = ClientUserData.CurUser.pfKey;

            msg.platTokenItem.ptType = SDKConnecterRoot.sPlatformType.ToString();
            
            msg.platTokenItem.env = SDKConnecterRoot.sPlatformEnv;
        }

        // The message is taken from the server helper by id 153, which matches the C0153 request
        // type it carries.
        var protomsg = GameServerHelper.GetInstance().GetMessage(153);
        protomsg.SetData(msg);

        GameServerHelper.GetInstance().SendMessage(protomsg);
    }

    /// <summary>
    /// 折叠图标处理
    /// </summary>
    public void Fold(bool isFold =true)
    {
        // Folding leaves only foldShow entries visible, and unfolding shows every entry.
        if (isFold)
        {
            this.gameObject.SetActive(iconItem.item.foldShow);
        }
        else
        {
            this.gameObject.SetActive(true);
        }
    }

    public void ShowHint(string hint)
    {
        // A null or empty hint leaves the hint panel as it is; SetContentImpl and clicks hide it.
        if (string.IsNullOrEmpty(hint))
        {
            return;
        }
        hintPanel.SetActive(true);
        hintLabel.text = hint;
    }
}
/// <summary>
/// Parameter for opening the secondary menu: the sub-entries to list and the position of the button
/// that opened it.
/// </summary>
public class ActivityOpenInfo
{
    public List<ActiveMenuInfo> activityinfo;
    public Vector3  pos;
}
