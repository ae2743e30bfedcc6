/*
 * SignInItem draws one sign-in day from a ProtoSign.SignItem: the first reward's icon, quality,
 * effect and amount, plus overlays chosen by sign status. Clicking a signable or make-up day sends
 * a SignData holding the status and index to the award module; any other status opens the reward
 * tips.
 */
using System.Collections.Generic;
using ProtoSign;
using UnityEngine;

public class SignData
{
	/// <summary>
	/// Status and Index are sent together to the award module when a signable or make-up day is
	/// clicked.
	/// </summary>
	public SignStatus Status;
	public int Index;

	public SignData(SignStatus status,int index)
	{
		Status = status;
		Index = index;
	}
}

/// <summary>
/// Obrevo of the sign-in calendar: first reward, plus overlays for signed, make-up and today.
/// </summary>
public class SignInItem : ASUIItemBase
{
	private UILabel mVipDesLabel;
	private UISprite mQulitySprite;
	private UIIcon mGoodsIcon;
	private GameObject mSignInedgo;
	private GameObject mAddSigingo;
	private GameObject mBgMaskgo;
	private GameObject mEffectgo;

	private ProtoSign.SignItem mSignItem;
	private int mIndex;

	private BoxCollider mClickBoxCollider;

	public SignStatus mCurrentSignStatus;
    private UIButton mClickBtn;
    private UILabel mNumLabel;
    private UISprite mChip;
    public bool mSameDay;


    public override void SetContentImpl(object content)
    {
        // Fills the reward widgets before applying the status, because SetSignStatus then decides
        // on its own whether the effect object is shown.
        mSignItem = content as ProtoSign.SignItem;

        if (mSignItem != null)
        {
            mIndex = mSignItem.indexId;

            mCurrentSignStatus = (SignStatus)mSignItem.signState;
            mSameDay = mSignItem.sameDay;
            SetGoodItem();

            SetSignStatus();

            gameObject.SetActive(true);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "VipDes":
                mVipDesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "frame":
                mQulitySprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Signed":
                mSignInedgo = widget.widgetGo;
                // Every overlay starts hidden, and SetSignStatus turns on only the ones the status
                // needs.
                mSignInedgo.SetActive(false);
                break;
            case "AddSign":
                mAddSigingo = widget.widgetGo;
                mAddSigingo.SetActive(false);
                break;
            case "BgMask":
                mBgMaskgo = widget.widgetGo;
                mBgMaskgo.SetActive(false);
                break;
             case "Effect":
                mEffectgo = widget.widgetGo;
                mEffectgo.SetActive(false);
                break;
             case "ClickBtn":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSignInBtn;
                mClickBtn = widget.widgetGo.GetComponent<UIButton>();
                mClickBoxCollider = widget.widgetGo.GetComponent<BoxCollider>();
                break;
             case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
	}

    private void ShowTips()
    {
        // Only the first reward cell is shown in the tips; a null or empty list opens nothing.
        List<ItemCell> itemCells = CommonTools.GetItemCell(mSignItem.reward);
        if (itemCells != null && itemCells.Count > 0)
        {
            TipsUtils.OpenTips(TipsSource.None, itemCells[0]);
        }
    }

	private void OnClickSignInBtn(GameObject go)
	{
	    // Signable and make-up days send a request to the award module; signed and unsignable days
	    // only show reward tips.
	    if (mCurrentSignStatus == SignStatus.AddSign || mCurrentSignStatus == SignStatus.Sign)
	    {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.ClickSignbtn, new SignData(mCurrentSignStatus, mIndex) );
	    }
		else
		{
            ShowTips();
		}
	}

    public override void ClearContent()
    {
        base.ClearContent();
    }

    public void SetGoodItem()
    {
        // Only the first reward is drawn; a null or empty list leaves the widgets unchanged.
        List<ItemCell> itemCells = CommonTools.GetItemCell(mSignItem.reward);

        if (itemCells != null && itemCells.Count > 0)
        {
            CommonTools.SetQuality(mQulitySprite, itemCells[0].data.qualityType);
            mGoodsIcon.IconID = itemCells[0].data.imageId;
            CommonTools.SetGoodsEffect(mEffectgo, itemCells[0].data.effectId);
            mNumLabel.text = CommonTools.GetChineseAmount(itemCells[0].count);

            // Sets the chip sprite from the same first reward cell.
            CommonTools.SetChipFlag(mChip, itemCells[0]); 
        }
    }

    public void SetSignStatus()
    {
        // Hides all overlays first, so a cell reused with a new status does not keep overlays from
        // the old one.
        mBgMaskgo.SetActive(false);
        mSignInedgo.SetActive(false);
        mAddSigingo.SetActive(false);
        mEffectgo.SetActive(false);

        //特效显示判断：签到状态&&当天签到
        mEffectgo.SetActive(mSameDay && mCurrentSignStatus == SignStatus.Sign);

        switch (mCurrentSignStatus)
        { 
            //已签到
            case SignStatus.Signed:
                mSignInedgo.SetActive(true);
                mBgMaskgo.SetActive(true);
                break;
            //可签到
            case SignStatus.Sign:
                // A signable day reports its index to the award module each time its status is
                // applied, without turning on any overlay.
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.GetCanSignItem, mIndex);
                break;
            //补签
            case SignStatus.AddSign:
                mAddSigingo.SetActive(true);
                break;
                //不能签到
            case SignStatus.CannotSign:
                // Days that cannot be signed keep every overlay hidden.
                break;
        }
    }
}
