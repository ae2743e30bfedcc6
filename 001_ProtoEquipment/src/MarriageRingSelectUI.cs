/*
 * Shows the marriage ring choice screen, filling a list of MarriageRingItem rows from the C1230
 * ring list response and tracking which ring is picked. OnStart records the server's current ring
 * id in MarriageManager, where the rows read it to choose between change and apply. It then
 * overwrites the message's current id with the first item's id, so that row starts selected. Row
 * clicks update that id, and a few frames after opening, a player guide step is checked.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 婚姻的信物选择界面
/// </summary>

public class MarriageRingSelectUI : ASteinUIBase
{
    private ContainerWidget m_pRewardList;
    private UILabel m_pName;	//人物名字
	private UILabel m_pContant;
    private UI3DCharacterRotate m_pRoleCharactorRotate;
    private UITexture m_pRoleCharactorTexture;
	private GameObject m_pCloseBg;
	/// <summary>
	/// 预览模型
	/// </summary>
	private Model prviewMode;

	/// <summary>
	/// 婚姻信物返回数据
	/// </summary>
	public ProtoMarry.C1230_MarryRingListRespMessage m_pRingListMsg;
	/// <summary>
	/// npc谈话系数
	/// </summary>
	private float talkNpcRate = 0f;

    private int m_pPreCurRingID = -1;
    private UIRenderPreviewModel mTxChar;
    
    public override void OnStart(object param = null)
    {
        CommonTools.ShowOrHideUI(false);

        m_pPreCurRingID = -1;

        m_pRingListMsg = param as ProtoMarry.C1230_MarryRingListRespMessage;

        if (m_pRingListMsg != null)
        {
            // This must run before SetContents, because every row reads this value as it fills.
            MarriageManager.GetInst().PPreCurRingID = m_pRingListMsg.curRingId;

            // Requires at least one item; the first ring becomes the default selection.
            m_pRingListMsg.curRingId = m_pRingListMsg.items[0].rindId;

           m_pRewardList.container.Clear();
           m_pRewardList.SetContents(m_pRingListMsg.items.ToArray());
           // Repositioning after filling lays out the newly created rows.
           m_pRewardList.container.Reposition();
        }

    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        StartCoroutine(IdleToCheckGuide());
    }
    private System.Collections.IEnumerator IdleToCheckGuide()
    {
        // Together the three waits delay the guide check by three frames after opening.
        yield return new WaitForEndOfFrame(); //容错,需要时间创建模型及UI
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        OnCheckGuide();
    }
    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "reward_list":
                m_pRewardList = widget as ContainerWidget;
                // The row prefab is loaded once and handed to the list, and row events are routed
                // to container_OnItemEvent.
                MarriageRingItem m_pMarriageRingItem = SteinGeneralUtils.EnsureComponent<MarriageRingItem>(this.Module.LoadGameObject("MarriageRingItem"));
                m_pRewardList.SetPrefab(m_pMarriageRingItem);
                m_pRewardList.container.OnItemEvent += container_OnItemEvent;
                break;
            case "name_text":
                m_pName = widget.widgetGo.GetComponent<UILabel>();
                break;
			case "content":
				m_pContant = widget.widgetGo.GetComponent<UILabel>();
				break;
            case "Rolecharacter_rotate":
                m_pRoleCharactorRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "model_texture":
                m_pRoleCharactorTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
			case "CloseBg":
                this.m_pCloseBg = widget.widgetGo;
                    UIEventListener.Get(m_pCloseBg).onClick = OnCloseClick;
                break;

        }
    }

    private void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        // Only event 0 is handled: clicking the row that is already selected opens its tips, and
        // every click then makes the clicked row current. For example, with ring 5 current,
        // clicking ring 7 only selects it, and clicking 7 again shows its tips.
        if (eventOp == 0)
        {
            
                int m_pCurRingId = (item as MarriageRingItem).m_pRingItem.rindId;

                if (m_pCurRingId == m_pRingListMsg.curRingId)
                {
                    TipsUtils.OpenTips(TipsSource.Instance,
                (item as MarriageRingItem).m_pRingItemCell);
                }

            this.m_pRingListMsg.curRingId = m_pCurRingId;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }
    public override void OnCloseBegin()
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Stopping coroutines keeps a pending guide check from running after the panel closes. The
        // render unit is removed from the manager and the field is cleared so it is not reused.
        StopAllCoroutines();
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    private void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }
    private void Load3DCharacter()
    {
        SpriteProtoData m_pProtoData = SpriteProtoData.Create(m_pRingListMsg.bipId.ToString(), m_pRingListMsg.itemList, false);

        //3D渲染人物
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(m_pProtoData);
            mTxChar.Enable();
            m_pRoleCharactorTexture.mainTexture = mTxChar.texture;
            mTxChar.model.AnimIdle();
            mTxChar.model.transform.position -= new Vector3(0, -0.1f, 47);
            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            unit.camera.orthographic = false;
            mTxChar.model.SetModelScale(m_pRingListMsg.bodySize * 0.7f);
        }
        else
        {
            mTxChar.model.ChangeView(m_pProtoData.bipResName, m_pProtoData.bodypartDic);
            //调整模型大小
            mTxChar.model.SetModelScale(m_pRingListMsg.bodySize * 0.7f);
        }
        m_pRoleCharactorRotate.target = mTxChar.model.transform;
        m_pRoleCharactorRotate.SetPerspectiveRotate();
    }
    

    private void OnCheckGuide()
    {
        // Attaches step 8 of guide 10044 to the reward list only when the guide reports that step
        // open; the completion callback is empty.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10044, 8))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(m_pRewardList.widgetGo, () =>
            {
            }, 10044, 8);
        }
    }
}
