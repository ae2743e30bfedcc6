/*
 * Shows the popup after an army grade level-up. It closes at once unless the ArmyRankUI main
 * screen is open. Otherwise it reads the C0772 response, looks up the new grade and the grade
 * whose id is one lower, and shows both in a container along with the new battle score. It then
 * builds one attribute row per type, with the old value and the gain. AttributePair joins the two
 * grades' values by type. Clicking the background sends a C0771 grade request, closes the popup
 * and may advance a guide step.
 */
using ProtoCommon;
using ProtoGrade;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;
using static XBActorCommon;


public class ArmyRankUpgradeSuccess : ASteinUIBase
{
    #region UI
    UnityEngine.GameObject mAttributeItemTemplate;
    UIGrid mAttributeGrid;
    UnityEngine.GameObject mArrow;
    ContainerWidget mContain;
    UILabel mFightLabel;
    UnityEngine.GameObject mCameraBtn;
    #endregion

    public ArmyRankUpgradeSuccess()
    {
    }

    public override void OnStart(object param = null)
    {
        // This check runs before the param check, so a missing main screen always closes the
        // popup.
        ArmyRankUI arUI = Module.GetOpennedUi(XBModuleDefine.DefineArmyRank.UIMain) as ArmyRankUI;

        if (arUI == null)
        {
            SelfClose();
            return;
        }

        if (param == null)
        {
            return;
        }

        C0772_GradeLevelUpRespMessage resp = param as C0772_GradeLevelUpRespMessage;
        // The previous grade is taken to be the id one lower. If that lookup gives null, only the
        // new grade is shown, and every old attribute value counts as 0.
        GradeDataItem curRank = ArmyRankManager.GetInst().GetArmyRankDataById(resp.curGradeId);

        // 左边
        GradeDataItem lastRank = ArmyRankManager.GetInst().GetArmyRankDataById(curRank.gradeId - 1);

        // Cleared first so that entries from an earlier opening do not stack up. The previous
        // grade is added before the new one.
        mContain.container.Clear();
        if (lastRank != null)
        {
            mContain.container.AddItem(lastRank);
        }
        mContain.container.AddItem(curRank);
        mContain.container.Reposition();

        // 战斗力
        mFightLabel.text = curRank.battleScore.ToString();

        // 属性
        List<AttributePair> attributePairList = new List<AttributePair>();

        // 左边
        if (lastRank != null && lastRank.attrItem != null)
        {
            foreach (AttriTypeValueItem attrItem in lastRank.attrItem)
            {
                // Merges by attribute type. For example, if the old grade has attack 100 and the
                // new one has attack 120 and defense 50, the pairs are attack (100, 120) and
                // defense (none, 50). The list keeps the old grade's order, and types that exist
                // only in the new grade are appended.
                AttributePair oldAttributePair = attributePairList.Find(delegate(AttributePair i) { return i.attriType == attrItem.attriType; });

                if (oldAttributePair == null)
                {
                    oldAttributePair = new AttributePair(attrItem.attriType);
                    attributePairList.Add(oldAttributePair);
                }
                // If a type repeats within one grade, the later entry overwrites the earlier one.
                oldAttributePair.item1 = attrItem;
            }
        }

        // 右边
        if (curRank != null && curRank.attrItem != null)
        {
            foreach (AttriTypeValueItem attrItem in curRank.attrItem)
            {
                AttributePair oldAttributePair = attributePairList.Find(delegate(AttributePair i) { return i.attriType == attrItem.attriType; });

                if (oldAttributePair == null)
                {
                    oldAttributePair = new AttributePair(attrItem.attriType);
                    attributePairList.Add(oldAttributePair);
                }
                oldAttributePair.item2 = attrItem;
            }
        }

        // Removes rows left from an earlier opening before new ones are added.
        mAttributeGrid.DestroyChildren();
        foreach (AttributePair attrPair in attributePairList)
        {
            // 属性名称
            string attrName = PropertyDefine.GetAttName(attrPair.attriType, false);

            // 属性值
            int attrValue1 = attrPair.item1 != null ? attrPair.item1.attriValue : 0;
            int attrValue2 = attrPair.item2 != null ? attrPair.item2.attriValue : 0;

            // 加成属性值
            int addtValue = attrValue2 > attrValue1 ? attrValue2 - attrValue1 : 0;

            // With the example above, attack shows 100 and +20, and defense shows 0 and +50. A
            // drop in value shows no gain.
            AddAttributeItem(mAttributeGrid, attrPair.attriType, attrName, attrValue1, addtValue);
        }

        mAttributeGrid.Reposition();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Plays UI sound 275 when the popup finishes opening.
        UIFuncAudioManager.GetInstance().Play(275);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "AttributeItemTemplate":
                mAttributeItemTemplate = widget.widgetGo;
                break;
            case "AttributeInfo":
                mAttributeGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "Contain":
                mContain = (widget as ContainerWidget);
                break;
            case "Arrow":
                mArrow = widget.widgetGo;
                break;
            case "Bg":
                // Clicking the background closes the popup through ClosetBtnOnClick.
                UIEventListener.Get(widget.widgetGo).onClick = this.ClosetBtnOnClick;
                break;
            case "fight_num_label":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CameraBtn":
                mCameraBtn = widget.widgetGo;
                // The camera button starts hidden. Its click opens the share module's screen UI.
                mCameraBtn.SetActive(false);
                UIEventListener.Get(widget.widgetGo).onClick = delegate (GameObject o)
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN);
                };
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Clones the template into the grid and fills its children by name. The percent suffix, when
    /// IsAttrShowPercent is true, goes on both value labels. Children with other names are left
    /// untouched.
    /// </summary>
    void AddAttributeItem(UIGrid grid, int attributeType, string attributeName, int value, int addedValue)
    {
        GameObject attributeItem = grid.AddItemToTable(mAttributeItemTemplate, "Attribute");
        attributeItem.SetActive(true);
        for (int i = 0; i < attributeItem.transform.childCount; i++)
        {
            Transform t = attributeItem.transform.GetChild(i);
            if (t.name.Equals("AttributeName1"))
            {
                t.GetComponent<UILabel>().text = attributeName;
            }
            else
            {
                string strPercent = string.Empty;
                if (CommonTools.IsAttrShowPercent(attributeType))
                {
                    strPercent = "%";
                }
                if (t.name.Equals("AttributeValue1"))
                {
                    t.GetComponent<UILabel>().text = string.Format("{0}{1}", value, strPercent);
                }
                else if (t.name.Equals("AttributeName2"))
                {
                    t.GetComponent<UILabel>().text = attributeName;
                }
                else if (t.name.Equals("AttributeValue2"))
                {
                    if (addedValue > 0)
                    {
                        // The gain text ends with NGUI's [-] tag, which restores the previous
                        // color.
                        t.GetComponent<UILabel>().text = string.Format("+{0}{1}[-]", addedValue, strPercent);
                    }
                    else
                    {
                        t.GetComponent<UILabel>().text = string.Empty;
                    }
                }
                else
                {
                    // OtherName
                }
            }
        }
    }

    void ClosetBtnOnClick(GameObject go)
    {
        // Sends an empty message 771 grade request before closing. After that, guide 10032 at step
        // 2 calls the leading-role module with operation 7.
        C0771_GradeReqMessage reqMsg = new C0771_GradeReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(771);
        notification.SetData<C0771_GradeReqMessage>(reqMsg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
        // 引导用
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10032, 2))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeadingRole.MODULE_ID, 7);
        }      
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        ArmyRankSuccessItem item = SteinGeneralUtils.EnsureComponent<ArmyRankSuccessItem>(base.Module.LoadGameObject("ArmyRankSuccessItem"));
        // The container draws each grade entry with this prefab.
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

    public override void OnStop(object param = null)
    {

    }
}

/// <summary>
/// Pairs the old grade's value (item1) with the new grade's value (item2) for one attribute type.
/// Either one may be null when only one grade has that type.
/// </summary>
public class AttributePair
{
    public int attriType;
    public AttriTypeValueItem item1;
    public AttriTypeValueItem item2;
    public AttributePair(int attriType)
    {
        this.attriType = attriType;
    }
}
