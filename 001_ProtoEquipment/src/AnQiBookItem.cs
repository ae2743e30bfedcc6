/*
 * Shows one anqi category tab (AnqiMenuTypeItem) with its name twice, a type sprite and a red
 * point. Red looks for an anqi of this type that the player does not own yet and has all the
 * materials to make. It runs again on make success, on anqi data notify and on goods change while
 * the cell is in a container. ClickItem requests that category with message 830.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoAnqi;

public class AnQiBookItem : ASUIItemBase
{
    UILabel mName;
    UILabel mName1;
    UISprite mType;
    GameObject m_Point;
    public UIToggle mBookItem;
   
    AnqiMenuTypeItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "type":
                {
                    mType = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            
            case "Name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Name1":
                {
                    mName1 = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            
            case "Point":
                {
                    m_Point = widget.widgetGo;
                    break;
                }
            case "BookItem":
                {
                    mBookItem = widget.widgetGo.GetComponent<UIToggle>();
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        item = content as AnqiMenuTypeItem;
        mName.text = item.typeName;
        mName1.text = item.typeName;
        mType.spriteName = CommonTools.GetSpriteNameByType(item.type);
        Red();
    }

    /// <summary>
    /// Starts hidden, then walks Hoodbookdate.menuItems. Entries of another type, or already
    /// present in mAnQiList, are skipped. For each remaining entry, m counts the materials the
    /// player holds enough of, and every shortfall sets red point 64 to false. When m reaches the
    /// material count, the point shows, red point 64 goes true and the scan stops. Otherwise m is
    /// reset for the next entry. Example: with two materials and both covered, m is 2, and an entry
    /// with no materials passes with m 0.
    /// </summary>
    void Red()
    {
        int m;
        m = 0;
        m_Point.SetActive(false);
        if (AnQiManager.GetInst().Hoodbookdate.menuItems.Count > 0)
        {
            for (int j = 0; j < AnQiManager.GetInst().Hoodbookdate.menuItems.Count; j++)
            {
                if (AnQiManager.GetInst().Hoodbookdate.menuItems[j].anqiType == item.type)
                {
                    // Find runs at once, so the lambda reads the current j.
                    if (AnQiManager.GetInst().mAnQiList.Find((AnqiDataItem o) => { return o.anqiId == AnQiManager.GetInst().Hoodbookdate.menuItems[j].anqiId; }) == null)
                    {
                        for (int i = 0; i < AnQiManager.GetInst().Hoodbookdate.menuItems[j].goodsItems.Count; i++)
                        {
                            int t = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(AnQiManager.GetInst().Hoodbookdate.menuItems[j].goodsItems[i].goodsId, false);
                            int n = AnQiManager.GetInst().Hoodbookdate.menuItems[j].goodsItems[i].number;
                            if (t < n)
                            {
                                m_Point.SetActive(false);
                                RedPointSystem.GetInstance().OnRedPointNomrmalChange(64, false);
                            }
                            else
                            {
                                m++;
                            }
                        }
                        if (m >= AnQiManager.GetInst().Hoodbookdate.menuItems[j].goodsItems.Count)
                        {
                            m_Point.SetActive(true);
                            RedPointSystem.GetInstance().OnRedPointNomrmalChange(64, true);
                            return;
                        }
                        else
                        {
                            m = 0;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// OnRemove removes the same three handlers, so a removed tab stops recomputing.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        AnQiManager.GetInst().OnAnqiMakeWin += Red;
        AnQiManager.GetInst().OnAnqiAnqiDataNotify += Red;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += Red;
    }
    public override void OnRemove()
    {
        base.OnRemove();
        AnQiManager.GetInst().OnAnqiMakeWin -= Red;
        AnQiManager.GetInst().OnAnqiAnqiDataNotify -= Red;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= Red;
    }
    /// <summary>
    /// Sends message 830 with this tab's type.
    /// </summary>
    public void ClickItem()
    {
            C0830_AnqiMenuTypeReqMessage msgReq = new C0830_AnqiMenuTypeReqMessage();
            msgReq.type = item.type;
            Notification msg = GameServerHelper.GetInstance().GetMessage(830);
            msg.SetData(msgReq);
            GameServerHelper.GetInstance().SendMessage(msg);
    }
}
