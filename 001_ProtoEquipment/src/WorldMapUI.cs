/*
 * World map screen that lists maps as children of the MapList widget, each named by its map id.
 * OnStart fills every child from TransformPointManager.GetMapInfo, disabling entries with no info
 * and wiring the rest to TransMapOnClick. A click on another map stores its id in sceneId and
 * opens the transfer confirm dialog with the map's name and level range; confirming there calls
 * back into SendTrans through the small map module. When opening completes, the currency display
 * is initialized and the navigation arrow UI opened, which OnStop closes again.
 */
using ProtoMap;
using UnityEngine;

public class WorldMapUI : ASteinUIBase
{

    private Transform maplistObj;

    private GameObject backToSmallBtn;
    private GameObject closeBtn;
    private CommonCurrencyHelper currencyHelper;
    /// <summary>
    /// Map id from the last TransMapOnClick; SendTrans sends whatever is held here.
    /// </summary>
    private string sceneId;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "CloseBtn":
                UIEventListener.Get(widget.widgetGo).onClick = CloseBtnOnClick;
                break;
            case "CurSmallMapBtn":
                UIEventListener.Get(widget.widgetGo).onClick = BackToSmallMapBtnOnClick;
                break;
            case "MapList":
                maplistObj = widget.widgetGo.transform;
                break;
            case "money_component":
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
        }
    }
    /// <summary>
    /// Closes only this screen and leaves the rest of the module loaded.
    /// </summary>
    private void BackToSmallMapBtnOnClick(GameObject go)
    {
        SelfClose(null);
    }
    /// <summary>
    /// Unloads the whole small map module, so every UI it registered goes away, not just this
    /// screen.
    /// </summary>
    private void CloseBtnOnClick(GameObject go)
    {
        SteinModuleManager.GetInstance().UnloadModule(XBModuleDefine.DefineSmallMap.MODULE_ID);
    }
    protected override void ManualAssembleUI()
    {

        base.ManualAssembleUI();
    }

    public override bool FullScreen
    {
        get { return true; }
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override void OnStart(object param)
    {

        // Every child is activated and refilled on each start, so its state follows the current
        // map info.
        for (int i = 0; i < maplistObj.childCount; i++)
        {
            Transform child = maplistObj.GetChild(i);
            // The child's name is the lookup key, so it has to equal a map id from the server's
            // world map list.
            WorldMapInfoItem info = TransformPointManager.GetInstance().GetMapInfo(child.name);
            child.gameObject.SetActive(true);
            UILabel lblName = child.Find("mapName").GetComponent<UILabel>();
            UILabel lblLevel = child.Find("mapLevel").GetComponent<UILabel>();
            UISprite mapSprite = child.Find("Sprite").GetComponent<UISprite>();
            GameObject cursprite = child.Find("Open").gameObject;//传送门精灵
            BoxCollider bc = child.gameObject.GetComponent<BoxCollider>();
            //如果未没有地图信息
            if (info == null)
            {

                // Without its collider the entry cannot be clicked, and its Open marker is hidden.
                bc.enabled = false;
                lblLevel.text = "[ff0000]" + ManualLangCommon.GetString(10100);
                cursprite.SetActive(false);

                continue;
            }
            else
            {
                bc.enabled = true;
                lblLevel.gameObject.SetActive(true);
                lblLevel.spacingY = 0;
                mapSprite.gameObject.SetActive(true);
                lblName.gameObject.SetActive(true);
                lblLevel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(702),
                    info.joinMinLevel.ToString(), info.joinMaxLevel.ToString());
                lblName.text = info.mapName;
                // The current map is found by comparing the scene's name with mapName, not by id.
                if (SteinSceneManager.GetInstance().CurSceneData.sceneName == info.mapName)
                {
                    cursprite.SetActive(true);
                }
                else
                {
                    cursprite.SetActive(false);
                }
                UIEventListener.Get(child.gameObject).onClick = TransMapOnClick;
            }
        }
    }
    private void TransMapOnClick(GameObject go)
    {
        sceneId = go.name;
        // Clicking the map the player is already on opens nothing, though sceneId has already been
        // updated.
        if (SteinSceneManager.GetInstance().CurSceneId == sceneId)
        {
            return;
        }
        WorldMapInfoItem map = TransformPointManager.GetInstance().GetMapInfo(sceneId);
        // For a map named Town with levels 10 and 20 this gives "Town【10-20】", which the dialog
        // places inside its own format.
        string transInfo = string.Format("{0}【{1}-{2}】", map.mapName, map.joinMinLevel, map.joinMaxLevel);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.UI_WorldTransConfirm, transInfo);//打开确认弹窗
    }
    public void SendTrans()
    {
        MapCommon.SendTrans(sceneId);
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // currencyHelper exists only if a money_component widget was assembled.
        currencyHelper.Init();
        // This screen is passed to the arrow UI as its parameter.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineNavigate.MODULE_ID, XBModuleDefine.DefineNavigate.UI_ARROW, this);
    }
    public override void OnStop(object param)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineNavigate.MODULE_ID, XBModuleDefine.DefineNavigate.UI_ARROW, null); 
    }
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
    }
}
