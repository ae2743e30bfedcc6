/*
 * Shows a daily sign-in reward panel: a row of SignItem cells and a 3D preview of the current
 * login reward, all filled from the detail message given to OnStart. OnOpenComplete reads that
 * stored message, so OnStart must run first. RefreshGetted later applies a receive response: it
 * updates the header labels, swaps the preview and marks the one matching cell as claimed. The
 * preview unit in txChar belongs to this panel and is removed before any replacement and again
 * when the panel closes.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoCommon;
using ProtoGoodsCommon;
using Ionic.Zlib;

public class OperatingSignUI : ASteinUIBase
{
    ContainerWidget mContain;
    UILabel mDay;
    UILabel mRewardName;
    UILabel mRewardType;
    UIRenderPreviewModel txChar;
    UITexture modelTexture;
    UI3DCharacterRotate characterRotate;
    /// <summary>
    /// Public so that SignItem.OnClickGet can read the market id from the open panel when it sends
    /// a claim.
    /// </summary>
    public C2820_MarketTargetDetailRespMessage mMsg2820;
    /// <summary>
    /// Called once for each assembled widget; the widget GameObject's name decides which field it
    /// fills, and names with no case are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Day":
                mDay = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RewardName":
                mRewardName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RewardType":
                mRewardType = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                // The rotate component is added here rather than fetched, and Load3DCharacter
                // later points it at the preview model.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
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
    public override void OnStart(object param = null)
    {
        mMsg2820 = param as C2820_MarketTargetDetailRespMessage;
    }
    public override void OnStop(object param = null)
    {
    }
    /// <summary>
    /// Maps the market's panelType to the second BackBgUI entry: panelType 4 gives 3, 2 gives 0 and
    /// 0 gives 1. Any value with no case, such as 1 or 6, falls to 60, and a missing message or
    /// base item gives 1.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2820 == null || mMsg2820.baseItem == null) return 1;
            else
            {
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
    }

    public override int[] BackBgUI
    {
        // Each read builds a new two-element array: the fixed 72 first, then the value of
        // ParentUIIndex.
        get { return new int[] { 72, ParentUIIndex }; }
    }

    public override void OnOpenBegin()
    {
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // EnsureComponent makes sure the loaded prefab carries a SignItem before it becomes the
        // container's template, which SetContents in OnOpenComplete needs.
        SignItem prefab = SteinGeneralUtils.EnsureComponent<SignItem>(this.Module.LoadGameObject("OPERATING_SIGN_ITEM"));
        mContain.SetPrefab(prefab);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Cells are built from targetList in order, so cell i holds targetList[i]; NewGuideEvent
        // takes cell 0 and RefreshGetted finds cells by condId.
        mContain.SetContents(mMsg2820.targetList.ToArray(), -1);
        mContain.container.Reposition();
        mDay.text = mMsg2820.loginItem.dayInfo;
        mRewardName.text = mMsg2820.loginItem.rewardName;
        mRewardType.text = mMsg2820.loginItem.rewardTypeName;
        // The login item's bipId, outfit list, scale percentage and reward type drive the preview;
        // see Load3DCharacter.
        Load3DCharacter(mMsg2820.loginItem.bipId, mMsg2820.loginItem.outwardList, mMsg2820.loginItem.scale, mMsg2820.loginItem.rewardType);
        NewGuideEvent();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Releasing the render unit here keeps it from outliving the panel, and nulling it lets a
        // later Load3DCharacter start clean.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    /// <summary>
    /// Only when guide 3011 step 3 is open and at least one cell exists does it attach the guide to
    /// the first cell, with that cell's OnClickGet as the guided action.
    /// </summary>
    void NewGuideEvent()
    {
        //指引判断
        if (PlayerGuideManager.GetInstance().GuideIsOpen(3011, 3))
        {
            if (mContain.container.Count > 0)
            {
                SignItem obj = mContain.container.GetItem(0) as SignItem;
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(obj.gameObject, obj.OnClickGet, 3011, 3);
                return;
            }
        }
    }

    public void RefreshGetted(object param)
    {
        if (param == null) return;
        C2821_MarketTargetReceiveRespMessage mMsg2821 = param as C2821_MarketTargetReceiveRespMessage;
        // A receive response for a different market leaves this panel untouched.
        if (mMsg2820.baseItem.marketId != mMsg2821.marketId) return;
        // The header and preview change only when the response carries a login item; the matching
        // cell is marked claimed either way.
        if (mMsg2821.loginItem != null)
        {
            mDay.text = mMsg2821.loginItem.dayInfo;
            mRewardName.text = mMsg2821.loginItem.rewardName;
            mRewardType.text = mMsg2821.loginItem.rewardTypeName;
            Load3DCharacter(mMsg2821.loginItem.bipId, mMsg2821.loginItem.outwardList, mMsg2821.loginItem.scale, mMsg2821.loginItem.rewardType); 
        }

        // Stops at the first cell whose condId matches; if none matches, no cell changes.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            SignItem widget = mContain.container.GetItem(i) as SignItem;
            if (widget.mTarget.condId != mMsg2821.targetItem.condId) continue;
            widget.PlayGetted();
            break;
        }
    }

    /// <summary>
    /// Builds a preview from bipID, where 0 means the player's own main bip id, and the outfit
    /// list. It then takes one of three placements: wing present, weapon present (left or right),
    /// or neither; the wing branch wins when both are present.
    /// </summary>
    public void Load3DCharacter(int bipID, List<RoleOutwardItem> list, int scale, int rewardType)
    {
        var _role = RoleCharacter.GetInstance().RolePlayer;
        string mainBipid = _role.ViewData.MainBipId;
        SpriteProtoData _data = SpriteProtoData.Create(bipID == 0 ? mainBipid : bipID.ToString(), list, false);

        // Any earlier preview is released before a new one is added, so repeated refreshes keep
        // only one unit alive.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }

        //确认有翅膀
        bool flag1 = false;
        if (_data.bodypartDic.ContainsKey("Wing")) flag1 = true;

        //确认有武器
        bool flag2 = false;
        if (_data.bodypartDic.ContainsKey("L_Weapon") || _data.bodypartDic.ContainsKey("R_Weapon")) flag2 = true;

        // When a wing or weapon part exists, the preview is built on fresh role proto data with
        // each listed part written over it by partType, instead of using _data. On these branches
        // list is iterated, so it must be non-null.
        if (flag1)
        {
            SpriteProtoData tempdata = SpriteProtoData.CreateRoleProtoData(false);

            for (int i = 0; i < list.Count; i++)
            {
                tempdata.bodypartDic[list[i].partType] = list[i].id.ToString();
            }
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(tempdata);
        }
        else if (flag2)
        {
            SpriteProtoData tempdata = SpriteProtoData.CreateRoleProtoData(false);

            for (int i = 0; i < list.Count; i++)
            {
                tempdata.bodypartDic[list[i].partType] = list[i].id.ToString();
            }
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(tempdata);
        }
        else
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(_data);
        }

        txChar.Enable();
        modelTexture.mainTexture = txChar.texture;

        // Subtracting the vector raises the model by 0.30 (wing) or 0.20 (neither) and moves it
        // 46.2 or 47 units toward negative z; the weapon case shifts only z.
        if (flag1)
        {
            //replaced wing -> role
            txChar.model.transform.position -= new Vector3(0f, -0.30f, 46.2f);
        }
        else if (flag2)
        {
            //replaced weapon -> role
            txChar.model.transform.position -= new Vector3(0f, 0f, 46.2f);
        }
        else
        {
            txChar.model.transform.position -= new Vector3(0f, -0.20f, 47f);
        }

        // scale is a percentage, and dividing by the float 100f keeps the fraction: 150 gives 1.5
        // and 75 gives 0.75 rather than 0.
        txChar.model.SetModelScale(scale / 100f);

        // The render unit is looked up by the preview's name, and its camera is switched to
        // perspective with a 50 degree field of view, to match the perspective rotate mode set
        // below.
        RenderTextureUnit rendUnit = RenderTextureMngr.Instance().Get(this.txChar.Name);
        rendUnit.camera.orthographic = false;
        rendUnit.camera.fieldOfView = 50f;

        // The rotator is retargeted on every load because the previous model was removed.
        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
        characterRotate.SetRotate(150, 0);
    }


}
