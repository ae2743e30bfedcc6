/*
 * Entry for one gathering spot in the gathering panel. SetContentImpl draws the spot's name, icon
 * and quality. RefreshUpdate then compares the open gathering panel's current level with the
 * spot's required level and shows either that requirement or the token cost. OnClickGo uses the
 * result of that check to either warn the player or auto-navigate the role to the spot and close
 * the life skill panels.
 */
using ProtoLife;
using UnityEngine;

public class LifeGenListItem : ASUIItemBase
{
	private UILabel mNameLabel;
	private UILabel mLevelLabel;
	private UIIcon mIcon;
	private UISprite mQuality;
	private UILabel mVitalityLabel;

	private LifeMineRightItem mData;
	private bool mIsLevel;

	public GameObject mBtn;

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "name":
				mNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "level":
				mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "icon":
				mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;

			case "quality":
				mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;

			case "vitality":
				mVitalityLabel = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "GoBtn":
				mBtn = widget.widgetGo;
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null) {
			return;
		}
		mData = content as LifeMineRightItem;
		mNameLabel.text = CommonTools.GetColorByQuality(mData.quality) + mData.spriteName;
		mIcon.IconID = mData.iconId;
		CommonTools.SetQuality(mQuality, mData.quality);
		RefreshUpdate();
	}

	public void RefreshUpdate ()
	{
		// Reads mCurGatherLevel from the gathering UI, which is index 1 of the life skill module,
		// so that UI must be open when this runs.
		LifeSkillGatherUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineLifeSkill.MODULE_ID, 1) as LifeSkillGatherUI;
		bool isLevel = ui.mCurGatherLevel >= mData.specialtyLevel;
		mIsLevel = isLevel;
		if (mIsLevel) {
			mLevelLabel.text = string.Empty;
			if (mData.tokenTypeValueItem == null) {
				mVitalityLabel.text = string.Empty;
				return;
			}
			// The flag is reused for the cost check: the cost text turns red when the role holds
			// fewer tokens of that type than required.
			isLevel = MoneyManager.getInstance().GetMoneyValueByType(mData.tokenTypeValueItem.type) >= mData.tokenTypeValueItem.num;
			mVitalityLabel.text = (isLevel ? CommonTools.General_Black : "[ff0000]") + ManualLangCommon.GetString(64100) + mData.tokenTypeValueItem.num + CommonTools.GetTokenTypeName(mData.tokenTypeValueItem.type);
		} else {
			mVitalityLabel.text = string.Empty;
			mLevelLabel.text = string.Format(ManualLangCommon.GetString(1001170), LifeSkillManager.GetInst().GetTypeName(mData.specialtyType), mData.specialtyLevel);
		}
	}

	public void OnClickGo ()
	{
		if (!mIsLevel) {
			AlertHelper.Text(LifeSkillManager.GetInst().GetTypeName(mData.specialtyType) + ManualLangCommon.GetString(64209), 3f);
			return;
		}
		// Only the spot's x and z are used; height is 0.
		Vector3 pos = new Vector3(mData.mapX, 0f, mData.mapZ);
		if (mData.mapId == SteinSceneManager.GetInstance().CurSceneId) {
			RoleCharacter.GetInstance().AutoGotoPos(new NavSession(pos, NavSession.NavFlag.LifeSkillGather, mData.mapId, null, 0, 1, mData.spriteId), 0f);
		} else {
			RoleCharacter.GetInstance().AutoGotoPos(new NavSession(pos, NavSession.NavFlag.LifeSkillGather, mData.mapId, null, 0, 1, mData.spriteId), 0f);
		}
		// After navigation starts, the background (0) and gathering (1) views are closed.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 1);
	}
}
