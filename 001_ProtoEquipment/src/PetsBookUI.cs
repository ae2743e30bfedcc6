/*
 * Catalogue window that lists immortals in two tabs, ordinary and animals, with a detail pane for
 * the selected one. OnPostWidgetAssemble binds widgets by name and hooks both containers' item
 * events to PetsContainerItemEvent, and ManualAssembleUI sets the row prefabs. Starting the window
 * or switching tab refills a container from PetsManager and selects its first row. That row's
 * event sets immortalBaseItem and calls Main to fill the name, level text, qualification rows,
 * description and 3D preview. The preview is a render-texture unit held in mTxChar, released on
 * close and before each rebuild.
 */
using ProtoBuf;
using ProtoImmortal;
using ProtoProceed;
using Albenor.Commons;
using Albenor.Commons.Network;
using System.IO;
using System.Text;
using UnityEngine;

public class PetsBookUI : ASteinUIBase
{
	private UISprite mTitleSprite;

	private ButtonWidget mSumAttrBtn;

	private ContainerWidget mAnimalsContainer;

	private ContainerWidget mOrdinaryContainer;

	private UITexture mModelTexture;

	private UI3DCharacterRotate mModelRotate;

	private GameObject mOrdinaryBtn;

	private GameObject mAnimalsBtn;

	private GameObject mRisingPanel;

	private GameObject mBookBtn;

	private UILabel mName;

	private UILabel mLookCount;

	private ContainerWidget mRisingContain;

	private UILabel mdesc;

	private GameObject mGoBtn;

	private GameObject mCloseBtn;

	private GameObject mButtonsObj;

	private ImmortalBaseItem immortalBaseItem;

	private UIRenderPreviewModel mTxChar;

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

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.UIANIM_MIDDLE;
		}
	}

	public PetsBookUI()
	{
	}

	/// <summary>
	/// Handler wired to goBtn. It builds a C1020 proceed request with forceOpenUI set and the
	/// selected immortal's goods id, and sends it as message 0x3FC. A selection must exist first,
	/// because immortalBaseItem is dereferenced here.
	/// </summary>
	public void GotoClike(GameObject g)
	{
		C1020_ProceedReqMessage header1020Req = new C1020_ProceedReqMessage()
		{
			forceOpenUI = true,
			goodsId = this.immortalBaseItem.goId
		};
		Notification message = GameServerHelper.GetInstance().GetMessage(0x3FC);
		message.SetData<C1020_ProceedReqMessage>(header1020Req);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Assigns prefabs to the three containers. EnsureComponent makes each loaded object carry the
	/// item class its container fills. Both tabs use PetsBookItem, but each loads its own prefab.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		this.mAnimalsContainer.SetPrefab(SteinGeneralUtils.EnsureComponent<PetsBookItem>(base.Module.LoadGameObject("PetsBookItem")));
		this.mOrdinaryContainer.SetPrefab(SteinGeneralUtils.EnsureComponent<PetsBookItem>(base.Module.LoadGameObject("PetsBookItem1")));
		this.mRisingContain.SetPrefab(SteinGeneralUtils.EnsureComponent<QualifBookTemplate>(base.Module.LoadGameObject("QualifBookTemplate")));
	}

	/// <summary>
	/// Fills the detail pane from immortalBaseItem. The name is prefixed with the quality's color
	/// string, and text 55015 is formatted with battleRoleLevel.
	/// </summary>
	private void Main()
	{
		this.RefreshModel();
		this.mName.text = string.Concat(CommonTools.GetColorByQuality(this.immortalBaseItem.quality), this.immortalBaseItem.name);
		this.mLookCount.text = string.Format(ManualLangCommon.GetString(55015, false), this.immortalBaseItem.battleRoleLevel.ToString());
		// Clearing before SetContents drops the previous immortal's rows, and Reposition then lays
		// out the new ones.
		this.mRisingContain.container.Clear();
		this.mRisingContain.SetContents(this.immortalBaseItem.qualifiedItems.ToArray(), -1);
		this.mRisingContain.container.Reposition();
		this.mdesc.text = this.immortalBaseItem.detail;
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		this.ReleaseModel();
	}

	public void OnCloseClick()
	{
		base.SelfClose(null);
	}

	/// <summary>
	/// Builds and sends the same proceed request as GotoClike.
	/// </summary>
	public void OnGoClick()
	{
		C1020_ProceedReqMessage header1020Req = new C1020_ProceedReqMessage()
		{
			forceOpenUI = true,
			goodsId = this.immortalBaseItem.goId
		};
		Notification message = GameServerHelper.GetInstance().GetMessage(0x3FC);
		message.SetData<C1020_ProceedReqMessage>(header1020Req);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	/// <summary>
	/// Refills the ordinary tab and selects its first row, which relies on the list having at least
	/// one entry.
	/// </summary>
	public void OnOrdinary(GameObject g)
	{
		this.mOrdinaryContainer.container.Clear();
		this.mOrdinaryContainer.SetContents(PetsManager.GetInst().ordinar.ToArray(), -1);
		this.mOrdinaryContainer.container.Reposition();
		(this.mOrdinaryContainer.container.GetItem(0) as PetsBookItem).FellowSelectOnClick();
	}

	/// <summary>
	/// Same flow as OnOrdinary, but for the animals list and container.
	/// </summary>
	public void OnAnimals(GameObject g)
	{
		this.mAnimalsContainer.container.Clear();
		this.mAnimalsContainer.SetContents(PetsManager.GetInst().animals.ToArray(), -1);
		this.mAnimalsContainer.container.Reposition();
		(this.mAnimalsContainer.container.GetItem(0) as PetsBookItem).FellowSelectOnClick();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "titleSprite":
				this.mTitleSprite = (widget as SUISpriteWidget).sprite;
				break;
			case "sumAttrBtn":
				this.mSumAttrBtn = widget as ButtonWidget;
				break;
			case "OrdinaryContainer":
				this.mOrdinaryContainer = widget as ContainerWidget;
				// Both containers send row events to the same handler, so whichever tab is active
				// drives the detail pane.
				this.mOrdinaryContainer.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.PetsContainerItemEvent);
				break;
			case "AnimalsContainer":
				this.mAnimalsContainer = widget as ContainerWidget;
				this.mAnimalsContainer.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.PetsContainerItemEvent);
				break;
			case "modelTexture":
				this.mModelTexture = widget.GetComponent<UITexture>();
				break;
			case "modelRotate":
				// The rotate component is added at assembly time rather than looked up.
				this.mModelRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
				break;
			case "OrdinaryBtn":
				this.mOrdinaryBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnOrdinary);
				break;
			case "AnimalsBtn":
				this.mAnimalsBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnAnimals);
				break;
			case "RisingPanel":
				this.mRisingPanel = widget.widgetGo;
				// Tapping the rising panel hides it, and BookBtn shows it again.
				UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate((GameObject o) => {
					this.mRisingPanel.SetActive(false);
				});
				break;
			case "BookBtn":
				this.mBookBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate((GameObject o) => {
					this.mRisingPanel.SetActive(true);
				});
				break;
			case "Name":
				this.mName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "desc":
				this.mdesc = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "LookCount":
				this.mLookCount = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "RisingContain":
				this.mRisingContain = widget as ContainerWidget;
				break;
			case "goBtn":
				this.mGoBtn = widget.widgetGo;
				UIEventListener.Get(this.mGoBtn).onClick = new UIEventListener.VoidDelegate(this.GotoClike);
				break;
			case "closeBtn":
				this.mCloseBtn = widget.widgetGo;
				UIEventListener.Get(this.mCloseBtn).onClick = new UIEventListener.VoidDelegate((GameObject o) => {
					this.SelfClose(null);
				});
				break;
		}
	}

	/// <summary>
	/// Each start resets to the ordinary tab. Both toggles are set explicitly, then the ordinary
	/// list is rebuilt and its first entry selected, which fills the detail pane.
	/// </summary>
	public override void OnStart(object param = null)
	{
		this.mOrdinaryBtn.GetComponent<UIToggle>().Set(true);
		this.mAnimalsBtn.GetComponent<UIToggle>().Set(false);
		this.mOrdinaryContainer.container.Clear();
		this.mOrdinaryContainer.SetContents(PetsManager.GetInst().ordinar.ToArray(), -1);
		this.mOrdinaryContainer.container.Reposition();
		(this.mOrdinaryContainer.container.GetItem(0) as PetsBookItem).FellowSelectOnClick();
	}

	/// <summary>
	/// Handles item events from either container. It takes the row's base item and redraws the
	/// detail pane, and eventOp is not inspected.
	/// </summary>
	public void PetsContainerItemEvent(int eventOp, ASUIItemBase item)
	{
		PetsBookItem petsBookItem = item as PetsBookItem;
		this.immortalBaseItem = petsBookItem.pPets;
		this.Main();
	}

	/// <summary>
	/// Removes the unit from UIRenderTextureMngr and nulls the field, so the next RefreshModel
	/// starts without a unit.
	/// </summary>
	private void ReleaseModel()
	{
		if (this.mTxChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
			this.mTxChar = null;
		}
	}

	private void RefreshModel()
	{
		// Builds the model description from the shape's bip id and parts. Each part type already
		// present in bodypartDic is replaced with "<replaced view id>_<shadeId>", and parts absent
		// from the dictionary are not added.
		SpriteProtoData spriteProtoDatum = SpriteProtoData.Create(this.immortalBaseItem.shapeItem.bipId.ToString(), this.immortalBaseItem.shapeItem.items, false);
		for (int i = 0; i < this.immortalBaseItem.shapeItem.items.Count; i++)
		{
			if (spriteProtoDatum.bodypartDic.ContainsKey(this.immortalBaseItem.shapeItem.items[i].partType))
			{
				spriteProtoDatum.bodypartDic[this.immortalBaseItem.shapeItem.items[i].partType] = string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(this.immortalBaseItem.shapeItem.items[i].id), this.immortalBaseItem.shapeItem.items[i].shadeId);
			}
		}
		this.ReleaseModel();
		if (this.mTxChar == null)
		{
			// Creates a perspective render unit with a 37-degree field of view. The model is
			// scaled by shapeItem.scale as a percentage, so 120 gives 1.2.
			this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoDatum);
			this.mTxChar.Enable();
			this.mModelTexture.mainTexture = this.mTxChar.texture;
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
			renderTextureUnit.camera.orthographic = false;
			renderTextureUnit.camera.fieldOfView = 37f;
			this.mTxChar.model.SetModelScale((float)this.immortalBaseItem.shapeItem.scale / 100f);
		}
		else
		{
			this.mTxChar.model.ChangeView(spriteProtoDatum.bipResName, spriteProtoDatum.bodypartDic);
			this.mTxChar.model.SetModelScale((float)this.immortalBaseItem.shapeItem.scale / 100f);
		}
		this.mModelRotate.target = this.mTxChar.model.transform;
		Model modelUnit = this.mTxChar.model;
		// Moves the model down by y/100 + 0.2 and 46.5 units along -z. For example, y = 50 lowers
		// it by 0.7.
		modelUnit.transform.position = modelUnit.transform.position - new Vector3(0f, (float)this.immortalBaseItem.y / 100f + 0.2f, 46.5f);
		this.mModelRotate.SetPerspectiveRotate();
		this.mTxChar.model.AnimIdle();
	}
}
