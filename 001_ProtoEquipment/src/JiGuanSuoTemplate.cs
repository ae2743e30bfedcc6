/*
 * Shows one slot of the lock grid as a pair of sprites. SetContentImpl takes an int order value
 * and names the first sprite from one table and the second from a parallel table. It shows only
 * the first sprite, and RefreshLight later swaps visibility so the second one shows. Both sprite
 * fields are filled by OnPostWidgetAssemble from child widgets named "1" and "2", so assembly has
 * to finish before content is set.
 */
using UnityEngine;
using ProtoEnum;

public class JiGuanSuoTemplate : ASUIItemBase
{

    private UISprite mSpr1;
    private UISprite mSpr2;
    /// <summary>
    /// Order value last passed to SetContentImpl, readable from outside the template.
    /// </summary>
    public int mIndex;

    #region implemented abstract members of ASUIItemBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "1":
                mSpr1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "2":
                mSpr2 = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content must be a boxed int; the cast throws on any other type.
        mIndex = (int)content;

        mSpr1.spriteName = GetWordSptName(mIndex);
        mSpr1.gameObject.SetActive(true);

        mSpr2.spriteName = GetWordSptName2(mIndex);
        // Each fill resets to the first sprite, so a reused slot drops any earlier RefreshLight
        // state.
        mSpr2.gameObject.SetActive(false);
    }

    #endregion

    /// <summary>
    /// One-way switch to the second sprite; only SetContentImpl switches back.
    /// </summary>
    public void RefreshLight()
    {
        mSpr1.gameObject.SetActive(false);
        mSpr2.gameObject.SetActive(true);
    }

    private string GetWordSptName(int index)
    {
        //   {"气", "血", "内", "功", "穴", "真", "力", "道" };
        switch (index)
        {
            case (int)ORDER.ORDER_QI:
                {
                    return "jgs_q";
                }
            case (int)ORDER.ORDER_XUI:
                {
                    return "jgs_x";
                }
            case (int)ORDER.ORDER_NEI:
                {
                    return "jgs_k";
                }
            case (int)ORDER.ORDER_GONG:
                {
                    return "jgs_g";
                }
            case (int)ORDER.ORDER_XUE:
                {
                    return "jgs_kun";
                }
            case (int)ORDER.ORDER_ZHEN:
                {
                    return "jgs_z";
                }
            case (int)ORDER.ORDER_LI:
                {
                    return "jgs_l";
                }
            case (int)ORDER.ORDER_DAO:
                {
                    return "jgs_d";
                }
        }
        // Values outside the eight listed cases give an empty sprite name.
        return string.Empty;
    }

    private string GetWordSptName2(int index)
    {
        switch (index)
        {
            case (int)ORDER.ORDER_QI:
                {
                    return "jgs_q1";
                }
            case (int)ORDER.ORDER_XUI:
                {
                    return "jgs_x1";
                }
            case (int)ORDER.ORDER_NEI:
                {
                    return "jgs_k1";
                }
            case (int)ORDER.ORDER_GONG:
                {
                    return "jgs_g1";
                }
            case (int)ORDER.ORDER_XUE:
                {
                    return "jgs_kun1";
                }
            case (int)ORDER.ORDER_ZHEN:
                {
                    return "jgs_z1";
                }
            case (int)ORDER.ORDER_LI:
                {
                    return "jgs_l1";
                }
            case (int)ORDER.ORDER_DAO:
                {
                    return "jgs_d1";
                }
        }
        // Covers the same eight cases as GetWordSptName, with each name carrying a trailing 1;
        // other values give an empty name.
        return string.Empty;
    }
}
