/*
 * Shows the list of recoverable rewards held in the award module's server data, lets the player
 * switch between two recovery modes through two toggles, and keeps rows and token counters in step
 * with server responses. OnStart caches ServerData. OnPostWidgetAssemble stores the widgets and
 * hooks up the toggles. Turning a toggle on rebuilds the rows into tapItemsMap. The response
 * handlers change ServerData and the matching rows, then UpdateOther redraws the two token
 * counters. isAni blocks tab rebuilds while the staggered one-key refresh coroutine is still
 * animating rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RetrieveUI : ASteinUIBase
{
    private UnityEngine.GameObject mItem;
    private UnityEngine.GameObject mScroll1;
    private UnityEngine.GameObject tipLabel;
    private UnityEngine.GameObject parseObj1;
    private UnityEngine.GameObject parseObj2;
    private UnityEngine.GameObject oneKeyBtn1;
    private UnityEngine.GameObject oneKeyBtn2;
    private UIToggle tap1;
    private UIToggle tap2;
    private bool isCreateFinish1;
    private bool isCreateFinish2;
    /// <summary>
    /// Set when the one-key coroutine starts and cleared only by the last row's AnimationFinish
    /// callback; while true, toggle changes do not rebuild the rows.
    /// </summary>
    private bool isAni;
    /// <summary>
    /// Keyed by row GameObject name, which for newly created rows is its grid index as a string;
    /// UpdateItems rebuilds it and the response handlers read it to find rows to refresh.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, RetrieveItem> tapItemsMap = new Dictionary<string, RetrieveItem>();
    public UIGrid Grid { get; set; }
    public ProtoRevovery.C0983_RecoveryPanelRespMessage ServerData { get; set; }
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        // ServerData is set here, so OnOpenBegin, the toggle handlers and the response handlers
        // all expect OnStart to have run first.
        ServerData = (SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAward.MODULE_ID) as AwardModule).RetieveServerData;
    }

    public override int[] BackBgUI
    {
        get { return new[] {XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Award}; }
    }

    public override void OnOpenBegin()
    {
        UpdateOther();
    }

    public override void OnStop(object param = null)
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name; any name not listed is ignored.
        switch (widget.widgetGo.name)
        {
            case "item":
                mItem = widget.widgetGo;
                break;
            case "parseObj":
                parseObj1 = widget.widgetGo;
                break;
            case "parseObj2":
                parseObj2 = widget.widgetGo;
                break;
            case "tip1Scroll View":
                mScroll1 = widget.widgetGo;
                // Both tabs fill this one grid, the first UIGrid found under the scroll view.
                Grid = mScroll1.transform.GetComponentInChildren<UIGrid>();
                break;
            case "tap1":
                tap1 = widget.widgetGo.GetComponent<UIToggle>();
                EventDelegate.Add(tap1.onChange, OnTap1_Change);
                break;
            case "tap2":
                tap2 = widget.widgetGo.GetComponent<UIToggle>();
                EventDelegate.Add(tap2.onChange, OnTap2_Change);
                break;
            case "tipLabel":
                tipLabel = widget.widgetGo;
                break;
            case "oneKeyButton":
                oneKeyBtn1 = widget.widgetGo;
                break;
            case "oneKeyButton2":
                oneKeyBtn2 = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    ///<summary>
    ///找到找回项,并设置为不可找回
    ///</summary>
    public void FindRetrieveItemAndSetNot(ProtoRevovery.C0984_RecoveryRespMessage data)
    {
        // Matches on recoveryId and updates both the server-data entry and every displayed row
        // with that id, so a later tab rebuild shows the same count.
        ProtoRevovery.RecoveryItem item = ServerData.item.Find(f => f.recoveryId == data.recoveryId);
        item.recoveryNum = data.recoveryNum;
        List<RetrieveItem> items = new List<RetrieveItem>(tapItemsMap.Values);
        for (int i = 0; i < items.Count; i++) {
            if (items[i].data.recoveryId == data.recoveryId) {
                items[i].data.recoveryNum = data.recoveryNum;
                items[i].UpdateContent(true);
            }
        }
    }

    ///<summary>
    ///执行一键找回的Not
    ///</summary>
    public void YieldSetOneKeyBackNot()
    { 
        // One-key recovery marks every entry as fully recovered (recoveryNum = maxNum) and zeroes
        // both token counts before the rows animate.
        ServerData.item.ForEach(item =>
        {
            item.recoveryNum = item.maxNum;
        });

        ServerData.recoveryToken.num = 0;
        ServerData.perfectRecoveryToken.num = 0;

        StartCoroutine(SetOneKeyBackNot());
    }

    IEnumerator SetOneKeyBackNot()
    {
            isAni = true;
            // Waits until the end of the frame before touching the rows.
            yield return new WaitForEndOfFrame();
            List<RetrieveItem> buffer = new List<RetrieveItem>(tapItemsMap.Values);
            buffer.ForEach(item =>
            {
                item.data.recoveryNum = item.data.maxNum;                
            });

            // Rows refresh one at a time, 0.1 s apart, with a wait after each row as well; for
            // example, 5 rows take about 0.5 s before UpdateOther runs.
            for (int i = 0; i < buffer.Count; i++)
            {
                buffer[i].UpdateContent(false);
                if (i == buffer.Count - 1) {
                    // Only the last row gets the finish callback, so isAni clears when the final
                    // row's animation ends, not when the loop ends.
                    buffer[i].AnimationFinish = OnItemAniFinish;
                }
                yield return new WaitForSeconds(0.10f);
            }

            // Runs after all rows, so the zeroed token counts show only once the staggered refresh
            // is over.
            UpdateOther();
    }

    private void OnItemAniFinish() {
        isAni = false;
    }

    ///<summary>
    ///更新其他内容
    ///</summary>
    public void UpdateOther()
    {
        // An empty list shows the tip label and hides both token displays; otherwise both displays
        // are shown with their counts and icons.
        tipLabel.SetActive(ServerData.item.Count <= 0);
        if (ServerData.item.Count <= 0 )
        {
            parseObj1.SetActive(false);
            parseObj2.SetActive(false);            
            return;
        }

        parseObj1.SetActive(true);
        parseObj2.SetActive(true);

        // parseObj1 shows the normal recovery token and parseObj2 the perfect recovery token; each
        // gets its count, its type icon and a pixel-perfect resize.
        parseObj1.GetComponentInChildren<UILabel>().text = ServerData.recoveryToken.num.ToString();
        var sprite = parseObj1.GetComponentInChildren<UISprite>();
        CommonTools.SetTokenTypeSmallIcon(sprite, ServerData.recoveryToken.type);
        sprite.MakePixelPerfect();


        parseObj2.GetComponentInChildren<UILabel>().text = ServerData.perfectRecoveryToken.num.ToString();
        sprite = parseObj2.GetComponentInChildren<UISprite>();
        CommonTools.SetTokenTypeSmallIcon(sprite, ServerData.perfectRecoveryToken.type);
        sprite.MakePixelPerfect();

    }

    private void UpdateItems(UIGrid grid, Dictionary<string, RetrieveItem> dic, RetriveType _type)
    {
        // Existing grid children are reused by index. When child i is missing, a row is cloned
        // from mItem and named after i. Rows reporting IsRetrieved keep their content and are left
        // out of the map.
        dic.Clear();
        for (var i = 0; i < ServerData.item.Count; i++)
        {
            Transform sTransform = grid.GetChild(i);
            RetrieveItem tempItem = null;
            if (sTransform != null)
            {
                tempItem = sTransform.GetComponent<RetrieveItem>();
            }
            else
            {
                tempItem = NGUITools.AddChild(grid.gameObject, mItem).AddComponent<RetrieveItem>();
                tempItem.gameObject.SetActive(true);
                tempItem.name = i.ToString();
            }
            
            if (!tempItem.IsRetrieved)
            {
                tempItem.AutoAssembleUI(false);
                tempItem.SetControllUILogic(this);         
                tempItem.SetRetriveType(_type);       
                tempItem.SetContentImpl(ServerData.item[i]);
                dic[tempItem.name] = tempItem;
            }
        }
        // Asks the grid to lay out its children again after rows were added or changed.
        grid.repositionNow = true;
    }

    private void OnTap1_Change()
    {        
        // Reacts only when the toggle turns on. Both tabs share Grid and tapItemsMap and differ
        // only in the RetriveType passed.
        if(tap1.value && !isAni)
        {
            UpdateItems(Grid, tapItemsMap, RetriveType.Common);
        }
    }
    private void OnTap2_Change()
    {
        if (tap2.value && !isAni)
        {
            UpdateItems(Grid, tapItemsMap, RetriveType.Perfect);
        }
    }


    public void OnKeyBtn1_Click()
    {
        // With no entries, a localized alert shows for 3 seconds and no request is sent.
        if (ServerData.item.Count <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(44740, false), 3f);
            return;
        }

        // This button sends TOTAL_PERFECT; OnKeyBtn2_Click sends TOTAL_NORMAL.
        AwardDataManager.GetInstance().SendOneKeyRetrieve(AwardDataManager.EnumRetrieveType.TOTAL_PERFECT);
    }
    public void OnKeyBtn2_Click()
    {
        if (ServerData.item.Count <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(44740, false), 3f);
            return;
        }

        AwardDataManager.GetInstance().SendOneKeyRetrieve(AwardDataManager.EnumRetrieveType.TOTAL_NORMAL);
    }

}
