/*
 * Shows the list of materials that can be mixed, the selected material beside its product, and
 * sends mix requests to the server. OnStart takes an optional goods id. RefreshList fills the list
 * and settles on a selection: that id, else the first entry, else the nearest surviving index.
 * RefreshInfo then draws the material and product panels from that selection. Clicks on list
 * entries come back through the module as RefreshSelect, and a successful mix comes back as
 * UpdateSuccessResult. While the view is open, owned material counts are redrawn whenever the
 * role's goods change.
 */
using System;
using System.Collections.Generic;
using ProtoGoods;
using Albenor.Commons.Network;
using UnityEngine;

public class LifeComposeUI : ASteinUIBase
{
	private ContainerWidget mContain;
	private UIScrollView mScrollview;
	private GameObject mProductObj;
	private GameObject mMaterialObj;
	private CommonConsumeHelper mConsume;
	private GameObject mBtnPanel;
	private GameObject mNone;
	private ParticleEffectProxy mSuccessEffect;

	private ItemCell mProduct;
	private ItemCell mMaterial;
	/// <summary>
	/// Goods id of the selected material; 0 means nothing is chosen yet, so RefreshList falls back
	/// to the first entry.
	/// </summary>
	private int mMaterialID;
	/// <summary>
	/// Mix recipe for the selected material; its srcNum is the amount of material one mix uses, and
	/// its fee feeds the cost display.
	/// </summary>
	private GoodsMixFormulaItem mFormula;
	/// <summary>
	/// Owned count of the selected material, cached by RefreshCount and reused by ConfirmAll to
	/// size a full mix.
	/// </summary>
	private int mMaterialCount;
	/// <summary>
	/// Position of the selection in the list, kept so RefreshList can fall back to a nearby entry
	/// when the selected material disappears.
	/// </summary>
	private int mMaterialIndex;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Scroll":
				mScrollview = widget.widgetGo.GetComponent<UIScrollView>();
				break;

			case "Contain":
				mContain = widget as ContainerWidget;
				break;

			case "Product":
				mProductObj = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = OnClickProduct;
				break;

			case "Material":
				mMaterialObj = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = OnClickMaterial;
				break;

			case "Synthesis":
				UIEventListener.Get(widget.widgetGo).onClick = OnClickSynthesisBtn;
				break;

			case "SynthesisOne":
				UIEventListener.Get(widget.widgetGo).onClick = OnClcikSynthesisOneBtn;
				break;

			case "BottomBtn":
				mBtnPanel = widget.widgetGo;
				break;

			case "Consume":
				mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
				mConsume.Init(false, true);
				break;

			case "None":
				mNone = widget.widgetGo;
				break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		var item = SteinGeneralUtils.EnsureComponent<LifeComposeItem>(Module.LoadGameObject("LifeComposeItem"));
		mContain.SetPrefab(item);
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
		if (param == null) {
			mMaterialID = 0;
		} else {
			// The param is unboxed as an int goods id, as passed by
			// LifeSkillBgUI.ComposeToggleOnClick; a boxed value of any other type would throw
			// here.
			mMaterialID = (int)param;
		}
		// RefreshList must run first because it sets mFormula, mMaterial and mProduct, which
		// RefreshInfo draws.
		RefreshList(true);
		RefreshInfo();
	}

	public override int[] BackBgUI
	{
		get
		{
			return new[] { 64, 0 };
		}
	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnStop (object param = null)
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete();
		// Subscribed here and removed in OnCloseComplete, so counts are redrawn only while the
		// view is open.
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshCount;
	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete();
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshCount;
		if (mSuccessEffect != null) {
			mSuccessEffect.Terminate();
			mSuccessEffect = null;
		}
		// Cleared so the next open without a goods id starts from the first list entry.
		mMaterialID = 0;
	}

	void OnClickMaterial(GameObject go)
	{
		TipsUtils.OpenTips(TipsSource.None, mMaterial);
	}

	void OnClickProduct(GameObject go)
	{
		TipsUtils.OpenTips(TipsSource.None, mProduct);
	}

	void OnClcikSynthesisOneBtn(GameObject go)
	{
		if (mMaterial == null) {
			AlertHelper.Text(ManualLangCommon.GetString(386), 3f);
			return;
		}
		// When a confirm quality is set (above 0) and the material's quality reaches it, an alert
		// is shown whose confirm button calls ConfirmAll; otherwise the mix is sent at once.
		if (OutfitDataManager.GetInstance().mConfirmQuality > 0 && mMaterial.data.qualityType >= OutfitDataManager.GetInstance().mConfirmQuality) {
			AlertHelper.openAlert(ManualLangCommon.GetString(60110), string.Format(ManualLangCommon.GetString(280009), CommonTools.GetQualityName(OutfitDataManager.GetInstance().mConfirmQuality)), ManualLangCommon.GetString(12004), ConfirmAll, ManualLangCommon.GetString(12005), null);
			return;
		}
		ConfirmAll(null);
	}

	public void ConfirmAll(object data)
	{
		// Integer division gives the number of whole mixes, e.g. 7 owned with srcNum 3 gives 2;
		// SendComposeReq raises a 0 to 1.
		int count = mMaterialCount / mFormula.srcNum;
		SendComposeReq(count);
	}

	void OnClickSynthesisBtn(GameObject go)
	{
		if (mMaterial == null) {
			AlertHelper.Text(ManualLangCommon.GetString(386), 3f);
			return;
		}
		if (OutfitDataManager.GetInstance().mConfirmQuality > 0 && mMaterial.data.qualityType >= OutfitDataManager.GetInstance().mConfirmQuality) {
			AlertHelper.openAlert(ManualLangCommon.GetString(60110), string.Format(ManualLangCommon.GetString(280009), CommonTools.GetQualityName(OutfitDataManager.GetInstance().mConfirmQuality)), ManualLangCommon.GetString(12004), ConfirmOne, ManualLangCommon.GetString(12005), null);
			return;
		}
		ConfirmOne(null);
	}

	public void ConfirmOne(object data)
	{
		SendComposeReq(1);
	}

	public void SendComposeReq(int count)
	{
		var req = new C0524_GoodsMixExecReqMessage();
		req.srcId = mMaterialID;
		// At least one mix is always requested, even when the count is 0 or negative.
		req.mixNum = Mathf.Max(1, count);
		var msg = GameServerHelper.GetInstance().GetMessage(524);
		msg.SetData(req);
		GameServerHelper.GetInstance().SendMessage(msg);
	}

	public void RefreshList(bool isScroll = true)
	{
		List<ItemCell> curItems = OutfitDataManager.GetInstance().GetSynthesisData();
		// With nothing to mix, the list is cleared and the selection reset, so RefreshInfo hides
		// the buttons and blanks both panels.
		if (curItems == null || curItems.Count <= 0) {
			mNone.SetActive(true);
			mContain.container.Clear();
			mMaterialID = 0;
			mFormula = null;
			mMaterial = null;
			mProduct = null;
			return;
		}
		mNone.SetActive(false);
		mContain.SetContents(curItems.ToArray());
		mContain.container.Reposition();
		mContain.widgetGo.GetComponent<UIGrid>().repositionNow = true;

		if (isScroll) {
			// On a fresh open the list scrolls back to the top; after a mix (isScroll false) the
			// position is left as it is.
			mScrollview.SetDragAmount(0, 0, false);
		}
		bool isFind = false;
		// With no id chosen, the first entry is taken; otherwise the entry with the same goods id
		// is searched for.
		if (mMaterialID <= 0) {
			mMaterial = curItems[0];
			mMaterialID = mMaterial.data.goodsId;
			isFind = true;
			mMaterialIndex = 0;
		} else {
			for (int i = 0; i < curItems.Count; i++) {
				if (curItems[i].data.goodsId == mMaterialID) {
					mMaterial = curItems[i];
					mMaterialID = mMaterial.data.goodsId;
					isFind = true;
					mMaterialIndex = i;
					break;
				}
			}
		}
		// If the chosen material is gone, for example fully used up, the old index is kept and
		// clamped to the end: with 5 entries left and index 5, entry 4 is selected.
		if (!isFind) {
			if (mMaterialIndex >= curItems.Count) {
				mMaterialIndex = curItems.Count - 1;
			}
			mMaterial = curItems[mMaterialIndex];
			mMaterialID = mMaterial.data.goodsId;
		}
		mFormula = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(mMaterialID);
		mProduct = CommonTools.GetItemCell(mFormula.targetInfo, 1);
		// The matching list cell is toggled on and its select handler run, so the list highlight
		// matches the stored selection.
		var item = mContain.container.GetItem(mMaterialIndex) as LifeComposeItem;
		item.mClick.value = true;
		item.OnClickSelect();
		// Only lists with more than 5 entries scroll to the selection, in proportion: index 3 of 7
		// entries gives a drag amount of 3/6 = 0.5.
		if(curItems.Count > 5 && mMaterialIndex > 0) {
			mScrollview.SetDragAmount(0, (float)mMaterialIndex/(float)(curItems.Count-1), false);
		}
	}

	void RefreshInfo()
	{
		// mFormula is null only after RefreshList found an empty list; in that case both panels
		// are blanked.
		if (mFormula == null) {
			mBtnPanel.SetActive(false);
			RefreshGoods(mMaterialObj, null);
			RefreshGoods(mProductObj, null);
			return;
		}
		mBtnPanel.SetActive(true);
		RefreshGoods(mMaterialObj, mMaterial);
		RefreshGoods(mProductObj, mProduct);
		RefreshCount();
		mConsume.SetTypeValue(5, mFormula.fee);
	}

	void RefreshGoods(GameObject panel, ItemCell cell)
	{
		if (panel == null) {
			return;
		}
		// All seven children are looked up before the null check, so each panel needs Icon,
		// Quality, Level, Count, Effect, Name and Chip children.
		var icon = panel.transform.Find("Icon").GetComponent<UIIcon>();
		var quality = panel.transform.Find("Quality").GetComponent<UISprite>();
		var level = panel.transform.Find("Level").GetComponent<UILabel>();
		var count = panel.transform.Find("Count").GetComponent<UILabel>();
		var effect = panel.transform.Find("Effect").gameObject;
		var name = panel.transform.Find("Name").GetComponent<UILabel>();
		var chip = panel.transform.Find("Chip").GetComponent<UISprite>();
		if (cell == null || cell.data == null) {
			icon.gameObject.SetActive(false);
			quality.gameObject.SetActive(false);
			level.text = string.Empty;
			count.text = string.Empty;
			effect.SetActive(false);
			name.text = string.Empty;
			chip.gameObject.SetActive(false);
			return;
		}
		name.text = cell.data.name;
		icon.gameObject.SetActive(true);
		icon.IconID = cell.data.imageId;
		quality.gameObject.SetActive(true);
		CommonTools.SetQuality(quality, cell.data.qualityType);
		CommonTools.SetGoodsLevel(level, cell);
		CommonTools.SetGoodsEffect(effect, cell.data.effectId);
		CommonTools.SetChipFlag(chip, cell);
	}

	public void RefreshCount()
	{
		if (mMaterial == null || mMaterial.data == null) {
			return;
		}
		mMaterialCount = 0;
		mMaterialCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mMaterial.data.goodsId);
		// The material label shows owned/required, in red markup when fewer than srcNum are owned
		// (e.g. 2/3); the product label shows how many mixes that allows.
		var label = mMaterialObj.transform.Find("Count").GetComponent<UILabel>();
		if (mMaterialCount >= mFormula.srcNum) {
			label.text = string.Format("[ffffff]{0}/{1}[-]", mMaterialCount, mFormula.srcNum);
		} else {
			label.text = string.Format("[ff0000]{0}/{1}[-]", mMaterialCount, mFormula.srcNum);
		}
		int productCount = mMaterialCount / mFormula.srcNum;
		label = mProductObj.transform.Find("Count").GetComponent<UILabel>();
		label.text = (productCount >= 1 ? "[ffffff]" : "[ff0000]") + productCount;
	}

	public void RefreshSelect(object param)
	{
		var item = param as LifeComposeItem;
		// Reached through module operation 16 with the clicked LifeComposeItem; its id is taken as
		// the list index.
		mMaterialIndex = item.id;
		mMaterial = item.mCell;
		mMaterialID = mMaterial.data.goodsId;
		mFormula = OutfitDataManager.GetInstance().GetGoodMixFormulaItemById(mMaterial.data.goodsId);
		mProduct = CommonTools.GetItemCell(mFormula.targetInfo, 1);
		RefreshInfo();
	}

	public void UpdateSuccessResult()
	{
		PlaySuccEff();
		// false keeps the current scroll position so the list doesn't jump to the top after each
		// mix.
		RefreshList(false);
		RefreshInfo();
	}

	void PlayEffect(GameObject go)
	{
		var particle = new ParticleEffectProxy(go);
		particle.SetAttachToPanel(true);
		particle.Play(23264.ToString());
	}

	public void PlaySuccEff()
	{
		// The effect proxy is created once, reused on later successes and terminated in
		// OnCloseComplete.
		if (mSuccessEffect == null) {
			mSuccessEffect = new ParticleEffectProxy(mProductObj);
		}
		mSuccessEffect.SetAttachToPanel(true);
		mSuccessEffect.Play("23473");
		mSuccessEffect.SetScale(1f);
		UIFuncAudioManager.GetInstance().Play(207);
	}
}
