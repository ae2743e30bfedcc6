/*
 * Shows a star-up result that compares an item before and after. OnStart expects a list whose
 * element 0 is the old RoleIceceptItem and element 1 the new one. It builds one attribute row per
 * attribute of the new item, pairs each row with the old value of the same type, and fills the
 * front and back item panels. OnOpenComplete lays out the tables, starts a looping light spin and
 * grows the view from half scale. The fields used here are filled in OnPostWidgetAssemble, so it
 * must run before OnStart; tapping the background closes the view.
 */
using System.Collections.Generic;
using UnityEngine;

public class BrushManStarUpSucc : ASteinUIBase
{
    public GameObject attrTemplate;
    public GameObject talentTemplate;
    public GameObject bgBtnGO;
    public UITable attrTbl;
    public UIGrid talentTbl;
    public UIIcon firstIcon;

    private SUILableWidget firstLabel;

    public UISprite first_quality;
    public UISprite sec_quality;

    public UIIcon secIcon;

    private SUILableWidget secLabel;

    public GameObject lightObj;

    private class StarUpStruct
    {
        public UIIcon icon;
        public Transform starObjs;
        public UISprite typeSpt;
        public UILabel levelLbl;
        public UILabel starsNumLbl;
        public UILabel nameLbl;
    }
    private StarUpStruct frontItem;
    private StarUpStruct backItem;
    private SUILableWidget skillDes;

    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }

        // The list needs at least two elements, and element 1 drives both the rows and the
        // description.
        List<RoleIceceptItem> list = param as List<RoleIceceptItem>;

        attrTbl.DestroyChildren();
        attrTbl.DestroyChildren();
        //属性加成
        for (int i = 0; i < list[1].attriList.Count; i++)
        {
            // Types below 10 get a leading zero so every key has two digits, so type 7 gives "07"
            // and type 12 gives "12".
            string prefix = list[1].attriList[i].attriType < 10 ? string.Format("0{0}", list[1].attriList[i].attriType) : list[1].attriList[i].attriType.ToString();
            GameObject go = attrTbl.AddItemToTable(attrTemplate, prefix);
            UILabel next = go.transform.Find("nextvalue").GetComponent<UILabel>();
            // The bracketed hex is an NGUI colour tag placed before the attribute name and value.
            next.text = string.Format("[88db2e]{0}{1}", XBActorCommon.PropertyDefine.GetAttName(list[1].attriList[i].attriType, false), list[1].attriList[i].attriValue);

            //引用相同启灵时会出现这种情况
            UILabel cur = go.transform.Find("curvalue").GetComponent<UILabel>();
            // Stays true when the old item has no attribute of this type. When there are several
            // matches, the first one wins.
            bool nobody = true;
            for (int j = 0; j < list[0].attriList.Count; j++)
            {
                if (list[0].attriList[j].attriType == list[1].attriList[i].attriType)
                {
                    cur.text = string.Format("[ffffff]{0}{1}", XBActorCommon.PropertyDefine.GetAttName(list[0].attriList[j].attriType, false), list[0].attriList[j].attriValue);
                    nobody = false;
                    break;
                }
            }

            if (nobody)
            {
                // An attribute that appears only at the new star level is shown with a current
                // value of 0 under the same name.
                cur.text = string.Format("[ffffff]{0}{1}", XBActorCommon.PropertyDefine.GetAttName(list[1].attriList[i].attriType, false), 0);
            }
        }

        SetStarUpData(list[0], frontItem);
        SetStarUpData(list[1], backItem);

        // The talent grid is only emptied here; nothing is added to it in this view.
        talentTbl.DestroyChildren();

        skillDes.Text =
            string.Format("[ffe451]{0}",
                list[1].item.tips);
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Reposition runs here, after OnStart has added the rows, so the table lays them all out
        // in one pass.
        attrTbl.Reposition();
        talentTbl.Reposition();

        // A new TweenRotation is added on each open and loops a full 360 degree turn every 3
        // seconds.
        TweenRotation tr = lightObj.AddComponent<TweenRotation>();
        tr.style = UITweener.Style.Loop;
        tr.to = new Vector3(0, 0, 360);
        tr.duration = 3;

        // Scale starts at 0.5 and tweens to 1 over 0.2 s.
        transform.localScale = Vector3.one * 0.5f;
        TweenScale ts = TweenScale.Begin(gameObject, 0.2f, Vector3.one);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Switches on widget.data.type. The object widgets arrive as ATLASICON and are told apart
        // by GameObject name, and assembly overwrites any public field set in the inspector.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.ATLASICON:
                switch (widget.widgetGo.name)
                {
                    case "talentTemplate":
                        talentTemplate = widget.widgetGo;
                        break;
                    case "AttrTemplate":
                        attrTemplate = widget.widgetGo;
                        break;
                    case "Bg":
                        bgBtnGO = widget.widgetGo;
                        // Tapping the background closes the view.
                        UIEventListener.Get(bgBtnGO).onClick = ClosetBtnOnClick;
                        break;
                    case "AttrTbl":
                        attrTbl = widget.widgetGo.GetComponent<UITable>();
                        break;
                    case "talentTable":
                        talentTbl = widget.widgetGo.GetComponent<UIGrid>();
                        break;
                    case "lightrotate":
                        lightObj = widget.widgetGo;
                        break;
                    case "FrontItem":
                        frontItem = new StarUpStruct();
                        FillStarStuct(widget.widgetGo.transform, frontItem);
                        break;
                    case "BackItem":
                        backItem = new StarUpStruct();
                        FillStarStuct(widget.widgetGo.transform, backItem);
                        break;
                }
                break;
            case SteinUIWidgetType.LABEL:
                switch (widget.widgetGo.name)
                {
                    case "first_Label":
                        firstLabel = widget as SUILableWidget;
                        break;
                    case "skillDes":
                        skillDes = widget as SUILableWidget;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Each panel needs children named IconSprite, stars, LevelLabel, starNum and nameLabel. The
    /// typeSpt field is not filled here.
    /// </summary>
    private void FillStarStuct(Transform tr, StarUpStruct starUp)
    {
        starUp.icon = tr.Find("IconSprite").GetComponent<UIIcon>();
        starUp.starObjs = tr.Find("stars");
        starUp.levelLbl = tr.Find("LevelLabel").GetComponent<UILabel>();
        starUp.starsNumLbl = tr.Find("starNum").GetComponent<UILabel>();
        starUp.nameLbl = tr.Find("nameLabel").GetComponent<UILabel>();
    }

    private void SetStarUpData(RoleIceceptItem ritem, StarUpStruct starUp)
    {
        starUp.icon.IconID = ritem.item.iconId;
        starUp.levelLbl.text = ritem.level.ToString();
        starUp.nameLbl.text = ritem.item.iceceptName;

        for (int i = 0; i < starUp.starObjs.childCount; i++)
        {
            starUp.starObjs.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }

        // This follows the same star rule as the list cells. Six or more shows one star and a
        // count such as "X6", and fewer lights that many stars.
        if (ritem.curStar >= 6)
        {
            starUp.starObjs.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;

            starUp.starsNumLbl.text = string.Format("X{0}", ritem.curStar);
        }
        else
        {
            for (int i = 0; i < ritem.curStar; i++)
            {
                starUp.starObjs.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
            }

            starUp.starsNumLbl.text = string.Empty;
        }
    }

    private void ClosetBtnOnClick(GameObject go)
    {
        SelfClose();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

    }

    /// <summary>
    /// 默认显示的UI层
    /// </summary>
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


    public override void OnStop(object param = null)
    {

    }
}
