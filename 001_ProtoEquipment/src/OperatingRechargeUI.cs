/*
 * Shows a recharge-target activity from a C2820 response: a list of reward targets, a progress bar
 * with a box marker for each target, and a 3D model preview of the selected target's reward.
 * ManualAssembleUI sets up the list and box prefabs and subscribes ContainInvoke to list item
 * events. OnOpenComplete fills the list, selects a target, sorts targets by required schedule and
 * sizes the progress bar. RefreshGetted applies a C2821 claim response to the matching list row
 * and box. txChar holds the preview render unit; it is released before a new model is made and
 * again in OnCloseComplete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

public class OperatingRechargeUI : ASteinUIBase
{

    ContainerWidget mContain;
    UILabel mTitleLabel;
    UILabel mTypeLabel;
    
    UIRenderPreviewModel txChar;
    UITexture modelTexture;

    UI3DCharacterRotate characterRotate;

    /// <summary>
    /// Public because RechargeTemp.OnClickGet reads its market id from this UI.
    /// </summary>
    public ProtoMarket.C2820_MarketTargetDetailRespMessage mMsg2820;

    /// <summary>
    /// Cleared in OnStop.
    /// </summary>
    bool isModel = false;

    ContainerWidget mBoxContain;
    UIProgressBar mProgress;
    UILabel mInfoLabel;
    UILabel mInfo2Label;

    /// <summary>
    /// Filled in OnOpenComplete from the first target after sorting, so both come from the target
    /// with the lowest requireSchedule.
    /// </summary>
    int mCondType;      //条件类型
    int mCurValue;      //当前进度
    int mNextValue;     //下一个目标条件
    int mMaxValue;      //最大目标条件


    public OperatingRechargeUI()
    {

    }

    /// <summary>
    /// Binds widgets by GameObject name. character_rotate gets a new UI3DCharacterRotate component
    /// added rather than looked up.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "BoxContain":
                mBoxContain = widget as ContainerWidget;
                break;
            case "Progress":
                mProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Type":
                mTypeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "Info":
                mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Info2":
                mInfo2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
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

    public override void OnStart(object param = null)
    {
        mMsg2820 = param as ProtoMarket.C2820_MarketTargetDetailRespMessage;

    }
    public override void OnStop(object param = null)
    {
        isModel = false;
    }

    /// <summary>
    /// Maps the response's panelType to a UI index, returning 1 when no message or base item is
    /// present; for example panelType 2 gives 0, and any value outside 0 and 2 to 5 gives 60.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2820 == null || mMsg2820.baseItem == null)
            {
                return 1;
            }
            switch (mMsg2820.baseItem.panelType)
            {
                case 0:
                    return 1;
                case 2:
                    return 0;
                case 3:
                    return 60;
                case 4:
                    return 3;
                case 5:
                    return 70;
                default:
                    return 60;
            }
        }
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 72, ParentUIIndex };
        }
    }

    public override void OnOpenBegin()
    {

    }
    /// <summary>
    /// Must run before OnOpenComplete, which fills both containers with these prefabs. Item events
    /// from list rows call ContainInvoke.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        RechargeTemp item = Module.LoadGameObject("OPERATING_RECHARGE_ITEM").EnsureComponent<RechargeTemp>();
        mContain.SetPrefab(item);
        mContain.container.OnItemEvent += new ASUIItemBase.ItemEventDele(ContainInvoke);

        RechargeBoxTemp boxItem = Module.LoadGameObject("OPERATING_RECHARGE_BOX_ITEM").EnsureComponent<RechargeBoxTemp>();
        mBoxContain.SetPrefab(boxItem);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The list gets a copy in the response's order, taken before the sort below, so list rows
        // keep server order while the boxes use the sorted order.
        mContain.SetContents(mMsg2820.targetList.ToArray());
        mContain.container.Reposition();

        int num = mMsg2820.targetList.Count;

        // Selects the first target that is UNRECEIVED or TOBE_RECEIVED. If none is, it falls back
        // to the last index; with all 4 received, that is 3.
        int selectId = num - 1;
        for(int i = 0; i < num; i++)
        {
            if(mMsg2820.targetList[i].recvStatus == ProtoMarket.ActivityRecvStatus.UNRECEIVED || mMsg2820.targetList[i].recvStatus == ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED)
            {
                selectId = i;
                break;
            }
        }
        RechargeTemp cell = mContain.container.GetItem(selectId) as RechargeTemp;
        cell.mBtn.Set(true);
        // Shows the selected target's title and model at once, the same as a click on that row.
        ContainInvoke(0, cell);

        //进度条 from 1 to num
        mMsg2820.targetList.Sort(CompareList);
        mCondType = mMsg2820.targetList[0].condType;
        mCurValue = mMsg2820.targetList[0].currentSchedule;


        //确定进度跳
        int preId = -1;
        for (int i = num-1; i >= 0; i--)
        {
            if (mMsg2820.targetList[i].recvStatus == ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED || mMsg2820.targetList[i].recvStatus == ProtoMarket.ActivityRecvStatus.RECEIVED)
            {
                preId = i;
                break;
            }
        }
        // Fills the bar up to the last sorted target that is TOBE_RECEIVED or RECEIVED. With 5
        // targets and index 2 the last such, the value is 3 / 5 = 0.6; with none, preId stays -1
        // and the bar is empty.
        float moveUp = (preId + 1) * 1.0f / num;
        mProgress.value = moveUp;

        // Splits the bar's foreground width evenly across the targets, using integer division; a
        // 600-wide bar with 4 targets gives 150.
        mBoxContain.container.mGrid.cellWidth = mProgress.foregroundWidget.width / num; 

        mBoxContain.container.Clear();
        mBoxContain.SetContents(mMsg2820.targetList.ToArray());
        for (int i = 0; i < mBoxContain.container.Count; i++)
        {
            RechargeBoxTemp boxCell = mBoxContain.container.GetItem(i) as RechargeBoxTemp;
            // Places each box along the bar from its item id, the target count and the bar width.
            boxCell.Refresh(mCurValue, num, mProgress.foregroundWidget.width);
        }
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    /// <summary>
    /// Orders targets by requireSchedule ascending; equal values compare as 0.
    /// </summary>
    int CompareList(ProtoMarket.MarketTargetItem a, ProtoMarket.MarketTargetItem b)
    {
        if (a.requireSchedule < b.requireSchedule)
            return -1;
        else if (a.requireSchedule > b.requireSchedule)
            return 1;
        else
            return 0;
    }

    /// <summary>
    /// Updates the title, type label and preview for the clicked row; eventOp is not read. A target
    /// without shape gets an empty title, a hidden type label and a hidden model texture.
    /// </summary>
    public void ContainInvoke(int eventOp, ASUIItemBase item)
    {

        RechargeTemp cell = item as RechargeTemp;
        ProtoMarket.MarketTargetItem target = cell.mTarget;
        mTitleLabel.text = target.shape != null ? target.shape.dayInfo + target.shape.rewardName : string.Empty;

        if (target.shape == null || string.IsNullOrEmpty(target.shape.rewardTypeName))
        {
            mTypeLabel.gameObject.SetActive(false);
        }
        else
        {
            mTypeLabel.gameObject.SetActive(true);
            mTypeLabel.text = target.shape.rewardTypeName;
        }

        if (target.shape != null)
        {
            Load3DCharacter(target.shape.bipId, target.shape.outwardList, target.shape.scale, target.shape.rewardType);
        }
        else
        {
            modelTexture.gameObject.SetActive(false);
        }

    }


    /// <summary>
    /// Builds a preview model in a render texture. bipID 0 uses the player's main bip id. If the
    /// built data has a wing or a weapon part, the model starts from the player's role data with
    /// each outward part laid over it. Any earlier preview unit is removed first.
    /// </summary>
    public void Load3DCharacter(int bipID, List<ProtoCommon.RoleOutwardItem> list, int scale, int rewardType)
    {
        GameRolePlayer roleData = RoleCharacter.GetInstance().RolePlayer;
        string raceRoleBipId = roleData.ViewData.MainBipId;

        //显示的模型
        SpriteProtoData spriteProtoData = SpriteProtoData.Create(bipID == 0 ? raceRoleBipId : bipID.ToString(), list, false);
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }

        bool isWing = false;
        if (spriteProtoData.bodypartDic.ContainsKey("Wing"))
        {
            isWing = true;
        }
        bool isWeapon = false;
        if (spriteProtoData.bodypartDic.ContainsKey("L_Weapon") || spriteProtoData.bodypartDic.ContainsKey("R_Weapon"))
        {
            isWeapon = true;
        }

        if (isWing)
        {
            SpriteProtoData cloneData = SpriteProtoData.CreateRoleProtoData(false);
            for (int i = 0; i < list.Count; i++)
            {
                cloneData.bodypartDic[list[i].partType] = list[i].id.ToString();
            }
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(cloneData);
        }
        else if (isWeapon)
        {
            SpriteProtoData cloneData = SpriteProtoData.CreateRoleProtoData(false);
            for (int i = 0; i < list.Count; i++)
            {
                cloneData.bodypartDic[list[i].partType] = list[i].id.ToString();
            }
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(cloneData);
        }
        else
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
        }

        txChar.Enable();
        txChar.model.AnimIdle();
        modelTexture.gameObject.SetActive(true);
        modelTexture.mainTexture = txChar.texture;

        if (isWing)
        {
            // Subtracting the vector moves the model back 46.2 on z and raises it on y: 0.3 for a
            // wing, 0 for a weapon, 0.2 otherwise.
            txChar.model.transform.position -= new Vector3(0.0f, -0.3f, 46.2f);
        }
        else if (isWeapon)
        {
            txChar.model.transform.position -= new Vector3(0.0f, -0.0f, 46.2f);
        }
        else
        {
            txChar.model.transform.position -= new Vector3(0.0f, -0.2f, 46.2f);
        }
        // scale is a percentage; 150 gives 1.5.
        txChar.model.SetModelScale(scale / 100f);

        // Switches the preview's render camera to perspective with a 44-degree field of view, then
        // points the rotate control at the model.
        RenderTextureUnit model_rt = RenderTextureMngr.Instance().Get(txChar.Name);
        model_rt.camera.orthographic = false;
        model_rt.camera.fieldOfView = 44f;

        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
        characterRotate.SetRotate(150, 0);

    }

    /// <summary>
    /// Sends a 2801 charge money list request, calls operation 20 on the operating module and
    /// closes its UI 1.
    /// </summary>
    public void OnClickRecharge()
    {
        ProtoCharge.C2801_ChargeMoneyListReqMessage msg = new ProtoCharge.C2801_ChargeMoneyListReqMessage();
        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2801);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
        

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 1);
    }


    /// <summary>
    /// Takes a C2821 claim response. It ignores a null parameter and a response for another market,
    /// then marks the first list row and the first box whose condId matches.
    /// </summary>
    public void RefreshGetted(object param)
    {
        if (param == null)
        {
            return;
        }
        ProtoMarket.C2821_MarketTargetReceiveRespMessage msg = param as ProtoMarket.C2821_MarketTargetReceiveRespMessage;

        if (mMsg2820.baseItem.marketId != msg.marketId)
        {
            return;
        }
        for (int i = 0; i < mContain.container.Count; i++)
        {
            RechargeTemp cell = mContain.container.GetItem(i) as RechargeTemp;
            if (cell.mTarget.condId != msg.targetItem.condId)
            {
                continue;
            }
            cell.PlayGetted();
            break;
        }

        for(int i = 0; i < mBoxContain.container.Count; i++)
        {
            RechargeBoxTemp bCell = mBoxContain.container.GetItem(i) as RechargeBoxTemp;
            if (bCell.mTarget.condId != msg.targetItem.condId)
            {
                continue;
            }
            bCell.RefreshGetted();
            break;
        }

    }


    /// <summary>
    /// Gives localized string 67001 for condition type 3, 67000 for type 7, and an empty string for
    /// every other type.
    /// </summary>
    private string GetTypeName()
    {
        if (mCondType == 3)
        {
            return ManualLangCommon.GetString(67001, false);
        }
        else if(mCondType == 7)
        {
            return ManualLangCommon.GetString(67000, false);
        }
        else
        {
            return string.Empty;
        }
    }
}
