/*
 * Shows the travel world map for the current baby: the baby list, area markers from a C1927 panel
 * response, a 3D model preview and a countdown for ongoing practice. OnStart keeps the response
 * passed as param in pmsg and builds the baby grid and the markers. OnOpenComplete opens the
 * reward UI if the response carries a reward, runs SetTime, and subscribes SetTime to ChildTravel
 * until OnCloseComplete. Clicking a marker sends message 1929 for that area, the magic button
 * sends 1928, and the practice button opens the practice panel. Load3DCharacter builds or updates
 * a render-texture preview from the baby's shape data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoChild;
using Albenor.Commons.Network;
public class BabyWorldMapUI : ASteinUIBase
{

    private Transform mMapList;
    private GameObject mPracticeBtn;
    private GameObject mMagicBtn;
    private ContainerWidget mBabysGrid;
    private CommonCurrencyHelper mCurrencyHelper;
    private GameObject mCloseBtn;
    private GameObject m_Practice;
    private UILabel m_PracticeTime;
    private UITexture mModelTexture;
    private UI3DCharacterRotate mCharacterRotate;
    private UIRenderPreviewModel mTxChar;
    /// <summary>
    /// Panel response from OnStart; SetMap, SetTime, TransMapOnClick and OnOpenComplete all read
    /// it, so it must not be null when they run.
    /// </summary>
    private C1927_ChildTravelPanelRespMessage pmsg;
    int sceneId;
    /// <summary>
    /// Running countdown, kept so SetTime can stop the previous one before starting another.
    /// </summary>
    private Coroutine XiuLianCoroutine = null;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "CloseButton":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnCloseClick;
                break;
            case "PracticeBtn":
                mPracticeBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnPracticeClick;
                break;
            case "CharactorTexture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "CharactorRotate":
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "MapList":
                mMapList = widget.widgetGo.transform;
                break;
            case "Practice":
                m_Practice = widget.widgetGo;
                break;
            case "PracticeTime":
                m_PracticeTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MagicBtn":
                mMagicBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnMagicClick;
                break;
            case "BabysGrid":
                // The grid uses the loaded BabyItem prefab for each entry that SetMap supplies.
                mBabysGrid = widget as ContainerWidget;
                BabyItem g = SteinGeneralUtils.EnsureComponent<BabyItem>(Module.LoadGameObject("BabyItem"));
                mBabysGrid.SetPrefab(g);
                break;
            case "money_component":
                mCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
        }
    }
    //3d
    private void Load3DCharacter()
    {
        // The model comes from the baby with BabyManager's current Id; nothing happens if none is
        // found.
        ProtoChild.ChildBaseItem childItem = BabyManager.GetInst().GetBaby(BabyManager.GetInst().Id);
        if (childItem != null)
        {

            SpriteProtoData pp = SpriteProtoData.Create(childItem.shapeItem.bipId.ToString(), childItem.shapeItem.items);
            // The first call creates the preview unit, texture and camera setup; later calls only
            // swap the model's parts.
            if (mTxChar == null)
            {
                mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(pp);
                mTxChar.Enable();
                mModelTexture.mainTexture = mTxChar.texture;
                mTxChar.model.AnimIdle();
                // Subtracting (0, -0.4, 48) raises the model by 0.4 and moves it 48 back along z.
                mTxChar.model.transform.position -= new Vector3(0, -0.4f, 48);
                RenderTextureUnit rtu = RenderTextureMngr.Instance().Get(mTxChar.Name);
                rtu.camera.orthographic = false;
                // Scale is stored in hundredths, and 0 is treated as 1, e.g. 150 gives 1.5.
                if (childItem.shapeItem.scale == 0)
                {
                    mTxChar.model.SetModelScale(1);
                }
                else
                {
                    mTxChar.model.SetModelScale(childItem.shapeItem.scale / 100f);
                }


            }
            else
            {
                mTxChar.model.ChangeView(pp.bipResName, pp.bodypartDic);
                if (childItem.shapeItem.scale == 0)
                {
                    mTxChar.model.SetModelScale(1);
                }
                else
                {
                    mTxChar.model.SetModelScale(childItem.shapeItem.scale / 100f);
                }


            }
            // The rotate widget is pointed at the model on every call, whether the model is new or
            // reused.
            mCharacterRotate.target = mTxChar.model.transform;
            mCharacterRotate.SetPerspectiveRotate();
        }



    }
    //点击点亮属性
    private void OnMagicClick(GameObject go)
    {
        C1928_ChildTravelAttributeOwnReqMessage pt = new C1928_ChildTravelAttributeOwnReqMessage();
        Notification mes = GameServerHelper.GetInstance().GetMessage(1928);
        pt.id = BabyManager.GetInst().Id;
        mes.SetData(pt);
        GameServerHelper.GetInstance().SendMessage(mes);
    }

    //点击修炼
    private void OnPracticeClick(GameObject go)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_ToPractice);
    }
 

    public override void OnStart(object param = null)
    {
        pmsg = param as C1927_ChildTravelPanelRespMessage;
        SetMap();
    }

    //设置修炼时间
    void SetTime()
    {
        // A positive remaining time restarts the countdown; otherwise the label is cleared.
        if (pmsg.seconds > 0)
        {
            if(XiuLianCoroutine != null)
            StopCoroutine(XiuLianCoroutine);
                        XiuLianCoroutine = StartCoroutine(FeedTimer(pmsg.seconds));
        }
        else
        {
            m_PracticeTime.text = string.Empty;

        }

    }
    /// <summary>
    /// Counts down once a second. For example, time 2 shows 2, waits, shows 1, waits, then clears
    /// the label as time reaches 0.
    /// </summary>
    public IEnumerator FeedTimer(int time)
    {
        while (time > 0)
        {
            m_PracticeTime.text = ManualLangCommon.GetString(95127) + CommonTools.ConvertToHMS(time);
            yield return new WaitForSeconds(1);
            time--;
            if (time <= 0)
            {
                m_PracticeTime.text = string.Empty;
            }
        }
    }

    private void SetMap()
    {
        // Clears the grid first so repeated calls don't stack entries.
        mBabysGrid.container.Clear();
        List<ChildBaseItem> babyList = new List<ProtoChild.ChildBaseItem>();
        babyList.AddRange(BabyManager.GetInst().Datalist.childItems);
        // A positive UnBornBabyType appends a trailing null entry to the grid contents.
        if (BabyManager.GetInst().UnBornBabyType > 0)
        {
            babyList.Add(null);
        }
        mBabysGrid.SetContents(babyList.ToArray());
        mBabysGrid.container.Reposition();
        //显示世界地图的地点
        for (int i = 0; i < pmsg.areaItems.Count; i++)
        {
            // Map children match areaItems by index; a null area hides that marker's parts and
            // disables its collider.
            Transform mapimage = mMapList.GetChild(i);
            mapimage.gameObject.SetActive(true);
            UILabel mapname = mapimage.Find("mapName").GetComponent<UILabel>();
            UILabel maplevel = mapimage.Find("mapLevel").GetComponent<UILabel>();
            UISprite mapsprit = mapimage.Find("Sprite").GetComponent<UISprite>();
            GameObject open = mapimage.Find("Open").gameObject;
            BoxCollider bo = mapimage.gameObject.GetComponent<BoxCollider>();
            if (pmsg.areaItems[i] == null)
            {
                bo.enabled = false;
                maplevel.gameObject.SetActive(false);
                open.SetActive(false);
                mapsprit.gameObject.SetActive(false);
                mapname.gameObject.SetActive(false);
                continue;
            }
            // The marker's position comes from the area's x and y.
            mapimage.localPosition = new Vector3(pmsg.areaItems[i].x, pmsg.areaItems[i].y, 0);
            bo.enabled = true;
            maplevel.gameObject.SetActive(true);
            maplevel.spacingY = 0;
            mapsprit.gameObject.SetActive(true);
            mapname.gameObject.SetActive(true);
            // The level text appears only when the area's childLevel is above the level of the
            // baby with pmsg.id, e.g. 20 against 15 shows it, while 15 against 15 leaves it empty.
            maplevel.text = pmsg.areaItems[i].childLevel > BabyManager.GetInst().GetBaby(pmsg.id).level ? string.Format(ManualLangCommon.GetString(18013), pmsg.areaItems[i].childLevel) : string.Empty;
            mapname.text = pmsg.areaItems[i].name;
            open.SetActive(false);
            UIEventListener.Get(mapimage.gameObject).onClick = this.TransMapOnClick;
        }
    }

    private void TransMapOnClick(GameObject go)
    {
        // The marker's name is parsed as an index into areaItems, and that area's id is sent.
        sceneId = int.Parse(go.name);
        C1929_ChildTravelAreaPanelReqMessage pt = new C1929_ChildTravelAreaPanelReqMessage();
        Notification mes = GameServerHelper.GetInstance().GetMessage(1929);
        pt.id = BabyManager.GetInst().Id;
        pt.areaId = pmsg.areaItems[sceneId].id;
        mes.SetData(pt);
        GameServerHelper.GetInstance().SendMessage(mes);

    }

    public override void OnOpenBegin()
    {
        mCurrencyHelper.Init();
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // A reward in the response opens the UI_BABY_Return panel with it.
        if (pmsg.rewardItem != null)
        {

            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_Return, pmsg.rewardItem);
        }
        SetTime();
        // SetTime reruns whenever ChildTravel is raised, until OnCloseComplete removes it.
        BabyManager.GetInst().ChildTravel += SetTime;

    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        BabyManager.GetInst().ChildTravel -= SetTime;
    }
    public override void OnStop(object param = null)
    {
    }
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
    public void OnCloseClick(GameObject pObj)
    {
        // Empties the grid before closing.
        mBabysGrid.container.Clear();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WorldMap);
    }
}
