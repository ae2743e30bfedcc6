/*
 * Wedding booking screen. It lists the party types from a 1321 response, and the dates bookable
 * for the chosen type, and sends a booking for the chosen type and date. Flow: OnStart stores the
 * response, and OnOpenBegin clones one PatternItem per party type, then selects the first. Each
 * type selection highlights that type, records it and rebuilds the date list from that type's
 * timeList. Clicking a date records it, and the appointment button sends it. PatternItem draws one
 * party type card. WeddingDayItem draws one date and hour slot.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons;
using ProtoMarry;

/// <summary>
/// 婚礼上选择婚礼类型和日期界面
/// </summary>

public class WeddingParty : ASteinUIBase
{
    #region member

    /// <summary>
    /// Both item templates are hidden on assembly and used only as sources for clones. Each clone
    /// is activated after its data is set.
    /// </summary>
    GameObject patternItem;       //类型的预设体
    GameObject weddingDayItem;               //日期的预设体
    UIGrid patternGrid;            //排版格子
    UIGrid weddingDayGrid;         //排版格子

    C1321_MarryPartyBookListRespMessage serverData;

    /// <summary>
    /// curWeddingType and curWeddingDay hold the current selections that OnAppointment sends.
    /// OnStop clears only the day.
    /// </summary>
    WeddingType curWeddingType;
    WeddingDayItem curWeddingDay;
    UIScrollView weedingDayWiewScroll;
    #endregion

    #region override
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        this.serverData = param as C1321_MarryPartyBookListRespMessage;
    }

    public override void OnOpenBegin()
    {
        CreatePatternContent();
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.gameObject.name)
        {
            case "patternView":
                // Each view's layout grid is its child named "Grid". A view without one throws
                // here.
                patternGrid = widget.widgetGo.transform.Find("Grid").GetComponent<UIGrid>();
                break;
            case "weddingDayView":
                weedingDayWiewScroll = widget.GetComponent<UIScrollView>();
                weddingDayGrid = widget.widgetGo.transform.Find("Grid").GetComponent<UIGrid>();
                break;
            case "explainButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnExplain;
                break;
            case "appointmentButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnAppointment;
                break;
            case "item01":
                patternItem = widget.widgetGo;
                patternItem.SetActive(false);
                break;
            case "item02":
                weddingDayItem = widget.widgetGo;
                weddingDayItem.SetActive(false);
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = go =>
                {
                    SelfClose();
                };
                break;
        }
    }

    public override void OnStop(object param = null)
    {
        curWeddingDay = null;
    }

    #endregion callback
    void OnAppointment(GameObject go)
    {
        // Booking needs a chosen date. Without one, a notice shows for 3 seconds and nothing is
        // sent.
        if (curWeddingDay == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(ConstLang.WeddingPartyUINoChioseTime),3f);
            return;
        }

        string weddingType = string.Empty;
        switch (curWeddingType)
        {
            case WeddingType.Low:
                weddingType = ManualLangCommon.GetString(ConstLang.HunYanXuanWan);
                break;
            case WeddingType.Highter:
                weddingType = ManualLangCommon.GetString(ConstLang.HunYanXinQing);
                break;
            case WeddingType.Luxury:
                weddingType = ManualLangCommon.GetString(ConstLang.HunYanHuangHunDai);
                break;
        }
      
        // Request 1322 carries the party type as its int value, plus the chosen slot's date and
        // hour.
        C1322_MarryPartyBookReqMessage msg = new C1322_MarryPartyBookReqMessage();
        msg.partyType = (int)curWeddingType;
        msg.date = curWeddingDay.data.date;
        msg.time = curWeddingDay.data.time;

        var data = GameServerHelper.GetInstance().GetMessage(1322);
        data.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(data);
    }

    void OnExplain(GameObject go)
    {
        // The detail request is sent with an empty body. The description popup itself opens
        // elsewhere.
        C1327_MarryPartyDetailReqMessage msg = new C1327_MarryPartyDetailReqMessage();
        var data = GameServerHelper.GetInstance().GetMessage(1327);
        data.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(data);
    }

    #region 婚礼种类
    List<PatternItem> PatternItems = new List<PatternItem>();
    void CreatePatternContent()
    {
        PatternItems.Clear();
        // Old cards are destroyed and the list cleared, so reopening never doubles the cards.
        patternGrid.DestroyChildren();
        for (int i = 0; i < serverData.partyList.Count; i++)
        {
            var item = serverData.partyList[i];
            GameObject go = NGUITools.AddChild(patternGrid.gameObject, patternItem);
            // Each card is named after its index ("0", "1", ...). The click handler tells cards
            // apart by these names.
            go.name = i.ToString();
            PatternItem pattern = go.AddComponent<PatternItem>();
            pattern.SetData(item);
            go.SetActive(true);
            PatternItems.Add(pattern);
            pattern.onClick = (GameObject sender, MarryPartyBookItem data) =>
            {
                // Only the clicked card shows its "set" highlight. Then the type is stored and the
                // date list is rebuilt for that type.
                PatternItems.ForEach(im => {
                    if (im.name == sender.name)
                    {
                        im.Set.gameObject.SetActive(true);
                    }
                    else {
                        im.Set.gameObject.SetActive(false);

                    }
                });
                curWeddingType = (WeddingType)data.partyType;


                UpdateWeddingDay(data.timeList);
            };
        }
        patternGrid.repositionNow = true;
        // Selecting card 0 runs its click handler, so the first type and its dates are shown
        // without a tap. An empty partyList makes this index throw.
        PatternItems[0].Select();
    }
    #endregion

    #region 日期

    List<WeddingDayItem> weddingdayItems = new List<WeddingDayItem>();
    void UpdateWeddingDay(List<MarryPartyBookTimeItem> list)
    {
        // As with the cards, the old date cells are destroyed before the new list is built.
        weddingdayItems.Clear();
        weddingDayGrid.DestroyChildren();
        var index = 0;
        list.ForEach(item =>
        {
            GameObject go = NGUITools.AddChild(weddingDayGrid.gameObject, weddingDayItem);
            // index only names each cell ("0", "1", ...) while the list is built. Clicks compare
            // these names to move the highlight.
            go.name = index.ToString();
            WeddingDayItem dayItem = go.AddComponent<WeddingDayItem>();
            dayItem.SetData(item);
            go.SetActive(true);
            weddingdayItems.Add(dayItem);
            
            UIEventListener.Get(go).onClick = (GameObject sender) => {
                // The component is read from the clicked object, so curWeddingDay always matches
                // the cell that was tapped.
                curWeddingDay = sender.GetComponent<WeddingDayItem>();
               
                weddingdayItems.ForEach(im => {
                    im.Select(im.name == sender.name);
                });
                
            };
            index++;
        });
        weddingDayGrid.Reposition();
        // After relayout, the scroll view goes back to its start so the new list's first date is
        // visible.
        weedingDayWiewScroll.ResetPosition();
    }
    
    #endregion
}

#region 类型原型类
public class PatternItem : MonoBehaviour
{
    /// <summary>
    /// Set by WeddingParty. Select and OnClick call it without a null check, so it must be assigned
    /// before either runs.
    /// </summary>
    public Action<GameObject, MarryPartyBookItem> onClick;
    UISprite bg;
    UISprite bg1;
    UISprite bg2;
    UISprite set;
    /// <summary>
    /// Maps each party type to the sprite name for its card background. A partyType outside these
    /// three makes the lookup in SetData throw.
    /// </summary>
    Dictionary<WeddingType, string> weddingDic = new Dictionary<WeddingType, string>()
    {
        {WeddingType.Low ,"hunyan_wx" },
        {WeddingType.Highter ,"hunyan_xq" },
        {WeddingType.Luxury ,"hunyan_hh" },
    };
    #region property
    /// <summary>
    /// Bg, Bg1, Bg2 and Set each find their child sprite on first use and then cache it.
    /// </summary>
    public UISprite Bg
    {
        get
        {
            if (bg == null)
            {
                bg = transform.Find("bg").GetComponent<UISprite>();
            }
            return bg;
        }
    }
    public UISprite Bg1
    {
        get
        {
            if (bg1 == null)
            {
                bg1 = transform.Find("bg1").GetComponent<UISprite>();
            }
            return bg1;
        }
    }
    public UISprite Bg2
    {
        get
        {
            if (bg2 == null)
            {
                bg2 = transform.Find("bg2").GetComponent<UISprite>();
            }
            return bg2;
        }
    }
    public UISprite Set
    {
        get
        {
            if (set == null)
            {
                set = transform.Find("set").GetComponent<UISprite>();
            }
            return set;
        }
    }
    public MarryPartyBookItem data { get; set; }
    #endregion

    public void SetData(MarryPartyBookItem item)
    {
        this.data = item;
        // data is assigned before SetColor runs, because SetColor reads desc, number, money and
        // moneyType from it.
        Bg.spriteName = weddingDic[(WeddingType)item.partyType];

        switch (item.partyType)
        {
            case (int)WeddingType.Low:
                // Each type picks its own strip and badge sprites. An unknown type keeps the
                // template's sprites and label texts.
                SetColor("[755E56]");
                Bg1.spriteName = "H_tiao3";
                Bg2.spriteName = "H_3";
                break;
            case (int)WeddingType.Highter:
                SetColor("[755E56]");
                SetColor("[755E56]");
                Bg1.spriteName = "H_tiao2";
                Bg2.spriteName = "H_2";
                break;
            case (int)WeddingType.Luxury:
                SetColor("[755E56]");
                SetColor("[755E56]");
                Bg1.spriteName = "H_tiao";
                Bg2.spriteName = "H_1";
                break;
            default:
                break;
        }
    }

    public void SetColor(string cloer)
    {
        // The given prefix goes in front of every label text. The count label formats data.number
        // through the localized count string, and the icon shows the token type of moneyType.
        transform.Find("contentLabel").GetComponent<UILabel>().text = cloer + data.desc;
        transform.Find("countLabel").GetComponent<UILabel>().text = cloer + string.Format(ManualLangCommon.GetString(ConstLang.WeddingPartyUIWeddingCount), data.number);
        transform.Find("consumeLabel/Label").GetComponent<UILabel>().text = cloer + data.money.ToString();
        transform.Find("consumeLabel").GetComponent<UILabel>().text = cloer+ManualLangCommon.GetString(ConstLang.WeddingPartyUIConsume);
        transform.Find("consumeLabel/Sprite").GetComponent<UIIcon>().IconID = CommonTools.GetTokenTypeIcon(data.moneyType);
    }
    /// <summary>
    /// Selecting in code goes through the same click callback as a tap, so the selection side
    /// effects match.
    /// </summary>
    public void Select()
    {
        OnClick();
    }
    void OnClick()
    {
        onClick(gameObject, data);

    }
}
#endregion

#region 时间原型类

public class WeddingDayItem : MonoBehaviour
{
    public MarryPartyBookTimeItem data;
    GameObject _select;
    /// <summary>
    /// Maps the status codes 0, 1 and 2 to sprite names.
    /// </summary>
    Dictionary<int, string> WeddingDayStatuDic = new Dictionary<int, string>() {
        {1,"yet" },
        {0,"kye" },
        {2,"gqdtr" },
    };
    GameObject select
    {
        get
        {
            if (_select == null)
            {
                _select = transform.Find("select").gameObject;
            }
            return _select;
        }
    }
    public string Time { get; private set; }
    public WeddingDayStatu status { get; set; }
    public void Select(bool isShow = true)
    {
        select.gameObject.SetActive(isShow);
    }

    public void SetData(MarryPartyBookTimeItem data)
    {
        this.data = data;
        // The raw status int is cast straight to WeddingDayStatu.
        status = (WeddingDayStatu)data.status;
        UISprite type = transform.Find("Type").GetComponent<UISprite>();
        type.gameObject.SetActive(false);

        {
            //转换日期
            string timestr = string.Empty;
            // data.time is an hour, and the label shows a one-hour slot. For example, 9 gives
            // "09:00-10:00", 5 gives "05:00-06:00", 14 gives "14:00-15:00", and 23 wraps to
            // "23:00-00:00". Hours below 10 get a leading zero.
            if (data.time != 23)
            {
                if (data.time < 10)
                {
                    int next = data.time + 1;
                    timestr = next < 10 ? string.Format("0{0}:00-0{1}:00", data.time, next) : string.Format("0{0}:00-{1}:00", data.time, next);
                }
                else {
                    timestr = string.Format("{0}:00-{1}:00", data.time,(data.time + 1));
                }
            }
            else
            {
                timestr = "23:00-00:00";
            }


            // The full label is the date, a space, then the slot, and it is also kept in Time.
            string time = string.Format("{0} {1}", data.date, timestr);
            transform.Find("Label").GetComponent<UILabel>().text = time;
            this.Time = time;
        }
    }
}

#endregion
