/*
 * List item for one battle stage. OnPostWidgetAssemble captures the widgets and gives the reward
 * grid a goods-item prefab. SetContentImpl fills rewards, level text and open state from a
 * ShapeShiftingBattleStageItem, and a button click raises the Select item event for the owning
 * list. The element icon comes from the monster returned by the open five-fight main UI, so that
 * UI has to be open when items are filled.
 */
using ProtoShapeShiftingBattle;

public class SoulFiveBattleLevelItems : ASUIItemBase
{
    private UISprite mBg;
    private UISprite mFiveAttr;
    private UILabel mLevel;
    private UnityEngine.GameObject mBtn;
    private ContainerWidget mGrid;
    public ShapeShiftingBattleStageItem mLevelItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "FiveAttr":
                mFiveAttr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Btn":
                mBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnBgClick;
                break;
            case "Grid":
                mGrid = widget as ContainerWidget;
                // The prefab is loaded once per item at assembly, before any SetContents call uses
                // it.
                SimpleGoodsItem xItemCon = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(OwnerModule.LoadGameObject("SoulFiveBattleGoodItem"));
                mGrid.SetPrefab(xItemCon);
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mLevelItem = content as ShapeShiftingBattleStageItem;
        // Clearing first keeps a reused item from showing rewards from a previous stage.
        mGrid.container.Clear();
        mGrid.SetContents(CommonTools.GetItemCell(mLevelItem.reward).ToArray());
        mGrid.container.Reposition();
        mLevel.text = ManualLangCommon.GetString(1000982) + " " + mLevelItem.level;
        // Graying alone would leave the button clickable; disabling its collider is what blocks
        // clicks on a stage that is not open.
        mBtn.GetComponent<UISprite>().GraySprite(!mLevelItem.open);
        mBtn.GetComponent<UnityEngine.BoxCollider>().enabled = mLevelItem.open;

        ShapeShiftingBattleMonsterItem xMonster = (OwnerModule.GetOpennedUi(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI).GetMonsterInfo();
        // With no monster, the element sprite keeps whatever it showed before.
        if (xMonster != null)
        {
            mFiveAttr.spriteName = GetFiveAttrTypeSprite(xMonster.attribute);
        }
    }

    /// <summary>
    /// Maps element type 1 to 5 to its sprite name; any other value gives an empty string.
    /// SoulFiveBattleMonsterItems uses the same table.
    /// </summary>
    private string GetFiveAttrTypeSprite(int FiveAttrType)
    {
        switch (FiveAttrType)
        {
            case 1:
                return "bs_jin1";
            case 2:
                return "bs_mu1";
            case 3:
                return "bs_shui1";
            case 4:
                return "bs_huo1";
            case 5:
                return "bs_tu1";
            default:
                return string.Empty;
        }
    }
    private void OnBgClick(UnityEngine.GameObject pObj)
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }
}
