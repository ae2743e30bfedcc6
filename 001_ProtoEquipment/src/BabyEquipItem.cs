/*
 * Grid cell for a baby equipment item. SetContentImpl rebinds the cell to an ItemCell and
 * unsubscribes from the previous one. UpdateData redraws the icon, strength level, bind mark,
 * quality and effect, then compares scores with the equipped piece of the same secondType to show
 * an arrow. The cell listens to its item for count and data changes and, while added, to
 * BabyManager's ChildEquipChange. Taps go through OnGridClick: a second tap within 0.2 seconds
 * sends a wear request, otherwise Update raises a single-click event once the wait ends.
 */
using UnityEngine;
using System.Linq;
using ProtoChild;
using Albenor.Commons.Network;

public class BabyEquipItem : ASUIItemBase {
	private UIIcon icon;
	private UISprite qualityFrame;
	private UILabel numLabel;
	private UISprite arrowUp;
	private UISprite bind;
	public UISprite MaskSprite;
	public UISprite check;
	public GameObject mEffect;
    public UIButton mClick;
    public ItemCell goodsData;    
    /// <summary>
    /// needUpdate marks a first tap that is still waiting to become a single or a double click;
    /// currentTouchTime records when that tap happened.
    /// </summary>
    private bool needUpdate = false;
	private float currentTouchTime = 0;
    /// <summary>
    /// While inCool is true, a second tap is treated as a new first tap rather than as a double
    /// click.
    /// </summary>
    private bool inCool = false;
    public static bool sIsDecompose = false;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":  qualityFrame = (widget as SUISpriteWidget).sprite; break;
            case "ICON": icon = widget.widgetGo.GetComponent<UIIcon>(); break;
            case "MASK": MaskSprite = (widget as SUISpriteWidget).sprite; break;
            case "ARROW": arrowUp = (widget as SUISpriteWidget).sprite; break;
            case "BIND": bind = (widget as SUISpriteWidget).sprite; break;
            case "CHECK": check = (widget as SUISpriteWidget).sprite; break;
            case "COUNT": numLabel = (widget as SUILableWidget).lable; break;            
            case "CLICK": mClick = (widget as SUIButtonWidget).button; break;
            case "EFFECT": mEffect = widget.widgetGo; break;

        }
    }


    public override void SetContentImpl(object content)
    {
        if (content == null){
			Debug.Log("item data is null");
			return;
		}
		_itemData = content;
		// The old cell is unhooked first, so a reused row stops reacting to an item it no longer
		// shows.
		if (goodsData != null){
			goodsData.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
		}
		goodsData = content as ItemCell;
        NGUITools.SetActive(MaskSprite.gameObject, false);
		// Passing true makes UpdateData subscribe to the new cell's change event.
		UpdateData(true);
        
	}

    public override void ClearContent()
    {
        base.ClearContent();
    }
    
    public override void OnAdd()
    {
        base.OnAdd();
        // The subscription made here is removed in OnRemove, so only cells that are currently
        // added react when the child's equipment changes.
        BabyManager.GetInst().ChildEquipChange += CompareWithEquip;
    }
    
    public override void OnRemove()
    {
        base.OnRemove();
        if (goodsData != null)
        {
            goodsData.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
        }
        BabyManager.GetInst().ChildEquipChange -= CompareWithEquip;
    }
	private void UpdateData(bool isEvt = true){
		if (goodsData == null){
			return;
		}
		// Everything is hidden first, so empty cells and non-BabyEquip items return with the cell
		// left blank.
		ClearIcon ();
        if (goodsData.IsEmpty || goodsData.data.type != GoodsDataType.BabyEquip)
        {
            return;
        }

		if (isEvt) {
			// Removing before adding keeps this handler attached once even when UpdateData runs
			// again for the same cell.
			goodsData.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
			goodsData.OnItemChangeEvt += HandleOnItemNumChangeEvt;
		}
		this.icon.gameObject.SetActive(true);
		// IconID is assigned only when it differs, which skips reapplying an unchanged image.
		if (this.icon.IconID != goodsData.data.imageId) {
			this.icon.IconID = goodsData.data.imageId;
		}

        BabyEquipmentData babyData = goodsData.data as BabyEquipmentData;
        // A strength level of 3 shows "+3" with colour markup; a level of 0 leaves the label
        // blank.
        numLabel.text = babyData.curStrengthLevel >= 1 ? "[00ff00]+" + babyData.curStrengthLevel : string.Empty;        
        NGUITools.SetActive(numLabel.gameObject, true);
        bind.gameObject.SetActive(goodsData.data.bindType == 1);
		qualityFrame.gameObject.SetActive(true);
		CommonTools.SetQuality (this.qualityFrame, goodsData.data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, goodsData.data.effectId);

        // 横向比较
        CompareWithEquip();
	}

    private void CompareWithEquip()
    {
        // The equipped item whose secondType matches this one is looked up. An equipped
        // battleScore below this item's baseScore shows the green arrow, a higher one shows the
        // red arrow, and an equal score or no match hides it. For example, equipped 500 against
        // base 620 gives green. When Child is null, the arrow is left as it was.
        if(goodsData == null || goodsData.data == null)
            return;
        BabyEquipmentData babyData = goodsData.data as BabyEquipmentData;
        if (babyData == null)
            return;

        if (BabyManager.GetInst().Child != null)
        {
            ProtoGoodsCommon.GoodsBaseItem data = BabyManager.GetInst().Child.equipmentItems.Find(o => o.commonItem.secondType == goodsData.data.secondType);
            if (data != null)
            {
                if (data.babyEquipItem.battleScore < babyData.baseScore)
                {
                    NGUITools.SetActive(this.arrowUp.gameObject, true);
                    arrowUp.spriteName = "ty-jt-l"; //绿箭头
                }
                else if (data.babyEquipItem.battleScore > babyData.baseScore)
                {
                    NGUITools.SetActive(this.arrowUp.gameObject, true);
                    arrowUp.spriteName = "ty-jt-h"; //红箭头
                }
                else
                {
                    NGUITools.SetActive(this.arrowUp.gameObject, false); //箭头
                }
            }
            else
            {
                NGUITools.SetActive(this.arrowUp.gameObject, false); //箭头
            }
        }
    }

	public void ClearIcon(){
        // Resets the cell to a blank state and re-enables its click button; check is hidden only
        // when it exists.
        this.mClick.enabled = true;
        NGUITools.SetActive(icon.gameObject, false);
        NGUITools.SetActive(qualityFrame.gameObject, false);
        NGUITools.SetActive(numLabel.gameObject, false);
        NGUITools.SetActive(bind.gameObject, false);
        NGUITools.SetActive(arrowUp.gameObject, false);
        NGUITools.SetActive(MaskSprite.gameObject, false);

        if (check != null) NGUITools.SetActive(this.check.gameObject, false);
        NGUITools.SetActive(this.mEffect, false);
    }

    private void HandleOnItemNumChangeEvt(ItemCellUpdateType type,ItemCell cell)
    {
        // A count change updates the number text, which is blank for a count of 1, or at 0 clears
        // the cell and raises item event 1.
        if (type == ItemCellUpdateType.Count)
        {
            if (cell.count > 0)
            {
                numLabel.text = cell.count > 1 ? cell.count.ToString() : string.Empty;
            }
            else
            {
                ClearIcon();
                InvokeItemEvent(1);
            }
        }
        else if (type == ItemCellUpdateType.Data)
        {
            // A data change redraws the cell without resubscribing, because the handler is already
            // attached.
            UpdateData(false);
        }
    }

    void Update()
    {
        // Once a lone tap has waited more than 0.2 seconds of real time, it is resolved as a
        // single click.
        if (needUpdate && (RealTime.time - currentTouchTime) > 0.2f)
        {
            needUpdate = false;
            OnSingleClick();
        }
    }

    public void OnGridClick()
	{
		// A tap while another is pending becomes a double click; otherwise it starts the 0.2
		// second wait.
		if (needUpdate && !inCool)
		{
			OnDoubleClick();
			needUpdate = false;
		}
		else
		{
			needUpdate = true;
			currentTouchTime = RealTime.time;
		}
	}
	
	private void OnSingleClick()
	{
	    // Raises item event 0 to whatever handles this cell's events.
	    InvokeItemEvent(0);
	}

    private void OnDoubleClick()
    {
        if(goodsData == null || goodsData.data == null)
            return;
        GoodsDataType type = goodsData.data.type;
        // A double click asks the server, with message 1921, to put this item instance on the
        // current child; no local state changes here.
        C1921_ChildEquipmentWearReqMessage msg = new C1921_ChildEquipmentWearReqMessage();
        msg.childId = BabyManager.GetInst().Id;
        msg.goodsId = goodsData.instanceId;
        var mesg = GameServerHelper.GetInstance().GetMessage(1921);
        mesg.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(mesg);        
    }
}
