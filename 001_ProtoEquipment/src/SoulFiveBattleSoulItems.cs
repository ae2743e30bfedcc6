/*
 * Draws one entry in the shape picker and reports clicks to the list's item-event handler.
 * SetContentImpl fills the portrait from the shape record. It turns the select mark on only when
 * the shape's instanceId equals the current shape in the open main UI's panel message. Clicking
 * the Btn widget raises item event 0, which the main UI handles by requesting a switch to this
 * shape.
 */
using UnityEngine;
public class SoulFiveBattleSoulItems : ASUIItemBase
{
        private GameObject mBtn;
        private UISprite mQuality;
        private UIIcon mIcon;
        private UISprite mFiveAttr;
        public GameObject mSelect;
        private UISprite mFiveAtkAttr;
        private UISprite mFiveDefAttr;
        private UILabel mName;
        private UILabel mLevel;
        /// <summary>
        /// Shape shown by this entry. The main UI reads its instanceId when the entry is clicked.
        /// </summary>
        public ProtoShapeShiftingBattle.ShapeShiftingBattleRoleShapeItem mSoulItem;

        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            switch (widget.widgetGo.name)
            {
            case "Btn":
                mBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnBgClick;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "FiveAttr":
                mFiveAttr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "AtkAttr":
                mFiveAtkAttr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "DefAttr":
                mFiveDefAttr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Select":
                mSelect = widget.widgetGo;
                break;
            }
        }
        /// <summary>
        /// Expects a role shape record and the fields bound by OnPostWidgetAssemble. The defence
        /// icon takes strongAttribute and the attack icon takes weakAttribute, as on the main
        /// screen.
        /// </summary>
        public override void SetContentImpl(object content)
        {
            mSoulItem = content as ProtoShapeShiftingBattle.ShapeShiftingBattleRoleShapeItem;
            mIcon.IconID = mSoulItem.headId;
            mName.text = CommonTools.GetColorByQuality(mSoulItem.quality)+mSoulItem.name;
            mLevel.text = mSoulItem.level.ToString ();
            CommonTools.SetQuality(mQuality, mSoulItem.quality);
            mFiveAttr.spriteName = GetFiveAttrTypeSprite(mSoulItem.attribute);
            mFiveDefAttr.spriteName = GetFiveAttrTypeSprite(mSoulItem.strongAttribute);
            mFiveAtkAttr.spriteName = GetFiveAttrTypeSprite(mSoulItem.weakAttribute);
            // Looks up the main UI by id 11 in the owning module. When it has no current shape, no
            // entry is marked.
            if ((OwnerModule.GetOpennedUi(11) as SoulFiveBattleMainUI).mPanelMsg.roleShape != null)
            {
                mSelect.SetActive(mSoulItem.instanceId == (OwnerModule.GetOpennedUi(11) as SoulFiveBattleMainUI).mPanelMsg.roleShape.instanceId);
            }
            else
            {
                mSelect.SetActive(false);
            }
        }

        /// <summary>
        /// Same mapping as the main UI. Codes outside 1 to 5 give an empty sprite name.
        /// </summary>
        private string GetFiveAttrTypeSprite(int FiveAttrType)
        {
            switch (FiveAttrType)
            {
                case 1: //  金 
                    return "bs_jin1";
                case 2: //  木 
                    return "bs_mu1";
                case 3: //  水 
                    return "bs_shui1";
                case 4: //  火 
                     return "bs_huo1";
                case 5: //  土 
                     return "bs_tu1";
            }
            return string.Empty;
        }
        /// <summary>
        /// Raises event op 0. The main UI's handler ignores the op and acts on the item itself.
        /// </summary>
        private void OnBgClick(GameObject pObj)
        {
            base.InvokeItemEvent(0);
        }
}
