using UnityEngine;

/// <summary>
/// One consume slot of a feature UI: the goods or token an action needs, with its icon and the
/// "held/needed" count, red while what is held is short. The count follows the bag and the money.
/// </summary>
public class CommonConsumeHelper : MonoBehaviour
{
    private UIIcon icon;
    private UILabel countLabel;

    /// <summary>
    /// Show only the needed count instead of "held/needed".
    /// </summary>
    private bool onlyNeed;

    /// <summary>
    /// A click on the slot opens the tip of the needed goods.
    /// </summary>
    private bool showTips = true;

    private ItemCell mCell;

    /// <summary>
    /// Binds the slot's "icon" and "count" children; either may be missing.
    /// </summary>
    public void Init(bool onlyNeed = false, bool showTips = true)
    {
        this.onlyNeed = onlyNeed;
        this.showTips = showTips;
        Transform iconTrans = transform.Find("icon");
        if (iconTrans != null)
            icon = iconTrans.GetComponent<UIIcon>();
        Transform countTrans = transform.Find("count");
        if (countTrans != null)
            countLabel = countTrans.GetComponent<UILabel>();
        UIEventListener.Get(gameObject).onClick = OnClick;
    }

    /// <summary>
    /// Shows the goods of the cell; cell.count is the number needed.
    /// </summary>
    public void SetItemCell(ItemCell cell)
    {
        mCell = cell;
        Refresh();
    }

    /// <summary>
    /// Shows a token (or goods) of this type and the number needed.
    /// </summary>
    public void SetTypeValue(int type, int value)
    {
        SetItemCell(CommonTools.GetItemCellForTokenType(type, value));
    }

    /// <summary>
    /// Whether what the role holds covers what the slot needs.
    /// </summary>
    private bool IsEnough
    {
        get { return mCell == null || mCell.data == null || GetHeldNum() >= mCell.count; }
    }

    /// <summary>
    /// Redraws the icon and the count from what the role holds now.
    /// </summary>
    public void Refresh()
    {
        if (mCell == null || mCell.data == null)
        {
            if (countLabel != null)
                countLabel.text = string.Empty;
            return;
        }
        if (icon != null)
            icon.IconID = mCell.data.imageId;
        if (countLabel != null)
        {
            string color = IsEnough ? CommonTools.General : CommonTools.Red;
            countLabel.text = onlyNeed ? color + mCell.count : string.Format("{0}{1}/{2}", color, GetHeldNum(), mCell.count);
        }
    }

    private int GetHeldNum()
    {
        if (mCell.data.type == default(GoodsDataType))
            return MoneyManager.getInstance().GetMoneyValueByType(mCell.data.goodsId);
        return RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.goodsId, mCell.data.type == GoodsDataType.Chip, false);
    }

    private void OnClick(GameObject go)
    {
        if (showTips && mCell != null && mCell.data != null)
            TipsUtils.OpenTips(TipsSource.None, mCell);
    }

    private void OnMoneyChange(int type, int value)
    {
        Refresh();
    }

    private void OnItemsUpdate()
    {
        Refresh();
    }

    void OnEnable()
    {
        MoneyManager.getInstance().AddMoneyValueChangeEvent(OnMoneyChange);
        if (RoleCharacter.GetInstance() != null && RoleCharacter.GetInstance().RolePlayer != null)
            RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += OnItemsUpdate;
        Refresh();
    }

    void OnDisable()
    {
        MoneyManager.getInstance().RemoveMoneyValueChangeEvent(OnMoneyChange);
        if (RoleCharacter.GetInstance() != null && RoleCharacter.GetInstance().RolePlayer != null)
            RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= OnItemsUpdate;
    }
}
