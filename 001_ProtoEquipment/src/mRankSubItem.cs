/*
 * Renders one cell of a leaderboard row, choosing its display by the cell's id in the sub-grid.
 * Cell 0 holds the rank: a rank of 3 or less shows a sprite from CommonTools.GetIconByRank, and
 * larger ranks show a bold 22-point number. Cell 1 gets a colored text prefix, and later cells
 * show the text before the first ';'.
 */
using System;
using UnityEngine;

/// <summary>
/// LeaderBoard副本本子项
/// </summary>
public class mRankSubItem : ASUIItemBase
{

    private UILabel mLabelContent;
    private UISprite mSpriteContent;

    #region ISUIItem 成员

    public override void SetContentImpl(object content)
    {
        // 调整位置
        mLabelContent.transform.localPosition = Vector3.zero;

        if (this.id == 0)
        {
            mSpriteContent.MakePixelPerfect();
            mLabelContent.gameObject.SetActive(false);

            // content must parse as an integer here. Example: "2" shows the rank sprite, while
            // "15" shows the bold label.
            int rank = int.Parse(content.ToString());
            if (rank <= 3)
            {
                mLabelContent.text = string.Empty;
                mSpriteContent.spriteName = CommonTools.GetIconByRank(rank);
                mSpriteContent.MakePixelPerfect();
                mSpriteContent.gameObject.SetActive(true);
            }
            else
            {
                mLabelContent.text = content.ToString();
                mLabelContent.fontSize = 22;
                mLabelContent.fontStyle = FontStyle.Bold;
                mSpriteContent.gameObject.SetActive(false);
                mLabelContent.gameObject.SetActive(true);
            }
        }
        else
        {
            mSpriteContent.gameObject.SetActive(false);
            mLabelContent.gameObject.SetActive(true);
            if (this.id == 1)
            {
                mLabelContent.text = "[FDFFCC]" + content.ToString();
            }
            else
            {
                // Example: "45;x" shows "45", and text with no ';' is shown whole.
                string[] levelsColor = content.ToString().Split(';');
                mLabelContent.text = levelsColor[0];
            }
            mLabelContent.fontSize = 24;
            mLabelContent.fontStyle = FontStyle.Normal;
        }
        gameObject.SetActive(true);
    }

    #endregion

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "content":
                mLabelContent = widget.widgetGo.GetComponent<UILabel>();
                mLabelContent.text = string.Empty;
                break;
            case "spritecontent":
                mSpriteContent = widget.widgetGo.GetComponent<UISprite>();
                mSpriteContent.gameObject.SetActive(false);
                break;
        }
    }

    public override void ClearContent()
    {
        base.ClearContent();

        // Blanks both widgets and hides the sprite, so a recycled cell shows nothing until its
        // content is set again.
        mLabelContent.text = string.Empty;
        mSpriteContent.spriteName = string.Empty;
        mSpriteContent.gameObject.SetActive(false);
    }
}
