/*
 * One row of the unexpected-input form. SetContentImpl reads an UnexpectedInputItem and shows one
 * of six panels chosen by its type: 1 number input, 2 text input, 3 multi input, 4 single choice,
 * 5 check boxes, and any other value an empty panel. The Refresh methods also set up what GetValue
 * reads later: the UIInput for types 1 to 3, the toggle list for type 4 and one flag per check box
 * for type 5. GetValue turns the row's current state into a string for the reply, so it must
 * follow SetContentImpl on the same item.
 */
using UnityEngine;
using ProtoBase;
using System.Collections.Generic;

public class UnexceptionItem : ASUIItemBase
{
    private GameObject mInputNumPanel;
    private GameObject mInputTextPanel;
    private GameObject mInputMulPanel;
    /// <summary>
    /// Set by whichever input panel was refreshed last. GetValue reads it for types 1 to 3.
    /// </summary>
    private UIInput mInput;
    private GameObject mSingleSelection;
    /// <summary>
    /// Holds toggles for the visible choices only, in the same order as mData.selects, so index i
    /// maps to selects[i].
    /// </summary>
    private List<UIToggle> mSingleToggles;
    private GameObject mCheckBox;
    /// <summary>
    /// Holds one flag per visible check box, where index i belongs to selects[i]. OnClickCheck
    /// flips the flags.
    /// </summary>
    private List<bool> mChecks;
    private GameObject mEmpty;
    private ProtoBase.UnexpectedInputItem mData;

    #region widget 装配
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "InputNum":
                mInputNumPanel = widget.widgetGo;
                break;
            case "InputText":
                mInputTextPanel = widget.widgetGo;
                break;
            case "InputMul":
                mInputMulPanel = widget.widgetGo;
                break;
            case "SingleSelection":
                mSingleSelection = widget.widgetGo; 
                break;
            case "CheckBox":
                mCheckBox = widget.widgetGo;
                break;
            case "Empty":
                mEmpty = widget.widgetGo;
                break;
        }
    }
    #endregion

    public override void SetContentImpl(object content)
    {
        mData = content as ProtoBase.UnexpectedInputItem;
        // Types 1 to 5 each choose a panel. Any other value, 0 included, shows the empty panel,
        // and GetValue then returns an empty string.
        switch (mData.type)
        {
            case 1:
                RefreshInputNum();
                break;
            case 2:
                RefreshInputText();
                break;
            case 3:
                RefreshInputMul();
                break;
            case 4:
                RefreshSingleSelection();
                break;
            case 5:
                RefreshCheckBox();
                break;
            default:
                RefreshEmpty();
                break;
        }
    }

    private void RefreshInputNum()
    {
        // Each Refresh method sets all six panels, so an item reused for a different type never
        // leaves an old panel showing.
        mInputNumPanel.SetActive(true);
        mInputTextPanel.SetActive(false);
        mInputMulPanel.SetActive(false);
        mSingleSelection.SetActive(false);
        mCheckBox.SetActive(false);
        mEmpty.SetActive(false);

        UILabel label = mInputNumPanel.transform.Find("Name").GetComponent<UILabel>();
        label.text = mData.label;
        // The Input child found here is the field that GetValue reads for this row.
        mInput = mInputNumPanel.transform.Find("Input").GetComponent<UIInput>();
    }

    private void RefreshInputText()
    {
        mInputNumPanel.SetActive(false);
        mInputTextPanel.SetActive(true);
        mInputMulPanel.SetActive(false);
        mSingleSelection.SetActive(false);
        mCheckBox.SetActive(false);
        mEmpty.SetActive(false);

        UILabel label = mInputTextPanel.transform.Find("Name").GetComponent<UILabel>();
        label.text = mData.label;
        mInput = mInputTextPanel.transform.Find("Input").GetComponent<UIInput>();

    }

    private void RefreshInputMul()
    {
        mInputNumPanel.SetActive(false);
        mInputTextPanel.SetActive(false);
        mInputMulPanel.SetActive(true);
        mSingleSelection.SetActive(false);
        mCheckBox.SetActive(false);
        mEmpty.SetActive(false);

        UILabel label = mInputMulPanel.transform.Find("Name").GetComponent<UILabel>();
        label.text = mData.label;
        mInput = mInputMulPanel.transform.Find("Input").GetComponent<UIInput>();
    }

    private void RefreshSingleSelection()
    {
        mInputNumPanel.SetActive(false);
        mInputTextPanel.SetActive(false);
        mInputMulPanel.SetActive(false);
        mSingleSelection.SetActive(true);
        mCheckBox.SetActive(false);
        mEmpty.SetActive(false);

        UILabel label = mSingleSelection.transform.Find("Name").GetComponent<UILabel>();
        label.text = mData.label;
        mSingleToggles = new List<UIToggle>();
        // The layout has eight slots named Check1 to Check8, so choices beyond eight are not shown
        // and unused slots are hidden. For example, 3 selects show Check1 to Check3 and hide
        // Check4 to Check8.
        for (int i = 0; i < 8; ++i)
        {
            UIToggle check = mSingleSelection.transform.Find("Check" + (i + 1)).GetComponent<UIToggle>();
            if (i < mData.selects.Count)
            {
                check.gameObject.SetActive(true);
                mSingleToggles.Add(check);
                
                // 名字
                UILabel nameLabel = check.transform.Find("Name").GetComponent<UILabel>();
                nameLabel.text = mData.selects[i].name;

            }
            else
            {
                check.gameObject.SetActive(false);
            }
        }

        // 改变碰撞
        UISprite spr = mSingleSelection.transform.Find("Drag").GetComponent<UISprite>();
        // The drag area is 120 high for four or more choices and 80 for fewer. The collider is
        // then resized to match the sprite.
        if (mData.selects.Count >= 4)
        {
            spr.height = 120;
        }
        else
        {
            spr.height = 80;
        }
        spr.ResizeCollider();
    }

    private void RefreshCheckBox()
    {
        mInputNumPanel.SetActive(false);
        mInputTextPanel.SetActive(false);
        mInputMulPanel.SetActive(false);
        mSingleSelection.SetActive(false);
        mCheckBox.SetActive(true);
        mEmpty.SetActive(false);

        UILabel label = mCheckBox.transform.Find("Name").GetComponent<UILabel>();
        label.text = mData.label;
        // A new list is made on each refresh, so every box starts unchecked.
        mChecks = new List<bool>();
        for (int i = 0; i < 8; ++i)
        {
            GameObject check = mCheckBox.transform.Find("Check" + (i + 1)).gameObject;
            if (i < mData.selects.Count)
            {
                mChecks.Add(false);
                check.SetActive(true);
                // Assigning onClick replaces any handler from an earlier refresh rather than
                // stacking another one.
                UIEventListener.Get(check).onClick = OnClickCheck;

                // 名字
                UILabel nameLabel = check.transform.Find("Name").GetComponent<UILabel>();
                nameLabel.text = mData.selects[i].name;

                // 选择Sprite
                UISprite sprite = check.transform.Find("Sprite").GetComponent<UISprite>();
                // The Sprite child is the checked mark, so it starts hidden to match the false
                // flag.
                sprite.gameObject.SetActive(false);

            }
            else
            {
                check.gameObject.SetActive(false);

            }
        }

        // Here the collider is sized directly to 600 wide, with a height of 120 or 80 by the same
        // four-choice rule used for single selection.
        BoxCollider collider = mCheckBox.transform.Find("Drag").GetComponent<BoxCollider>();
        if (mData.selects.Count >= 4)
        {
            collider.size = new Vector2(600, 120);
        }
        else
        {
            collider.size = new Vector2(600, 80);
        }
    }

    private void OnClickCheck(GameObject Obj)
    {
        // The index comes from the character after "Check" in the object name. For example,
        // "Check3" gives 3 - 1 = 2. This holds because the slot names run only from Check1 to
        // Check8.
        int id = int.Parse(Obj.name.Substring(5, 1)) - 1;
        mChecks[id] = !mChecks[id];
        UISprite sprite = Obj.transform.Find("Sprite").GetComponent<UISprite>();
        sprite.gameObject.SetActive(mChecks[id]);
    }

    private void RefreshEmpty()
    {
        mInputNumPanel.SetActive(false);
        mInputTextPanel.SetActive(false);
        mInputMulPanel.SetActive(false);
        mSingleSelection.SetActive(false);
        mCheckBox.SetActive(false);
        mEmpty.SetActive(true); 
    }

    public string GetValue()
    {
        switch (mData.type)
        {
            case 1:
            case 2:
            case 3:
                return mInput.value;
            case 4:
                // Returns the id of the first toggle that is on. When none is on, control leaves
                // the switch and an empty string is returned.
                for (int i = 0; i < mSingleToggles.Count; ++i)
                {
                    if (mSingleToggles[i].value == true)
                    {
                        return mData.selects[i].id.ToString();
                    }
                }
                break;
            case 5:
                // Ids of checked boxes are joined with a comma after each one. For example, checks
                // on selects with ids 4 and 7 give "4,7,", and no checks give an empty string.
                string values = string.Empty;
                for (int i = 0; i < mChecks.Count; ++i)
                {
                    if (mChecks[i] == true)
                    {
                        values += mData.selects[i].id + ",";
                    }
                }
                return values;
        }
        return string.Empty;
    }
}
