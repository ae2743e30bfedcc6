/*
 * One popup entry for gained goods. SetContentImpl resolves the AddGoods instance id to a bag item
 * cell, fills the icon, quality, name, amount, lock and chip, and posts a system chat line. It
 * hides the goods object instead when the content or the cell is missing. PlayUIAnim slides the
 * goods object in while fading it in, waits 0.6 s, then shrinks it while moving it down before
 * hiding it. Widget assembly must run before either call.
 */
using System.Collections;
using UnityEngine;

public class AddGoodsItem : ASUIItemBase
{
    private UILabel mExpLabel;
    private UILabel mNumLabel;
    private UIIcon icon;
    private UISprite sprite;
    private GameObject goodsObj;

    private GameObject isLock;

    float mDurationTime = 0.2f;
    UISprite chip;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "GoodsDes":
                mExpLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "GoodsNum":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "GoodsIcon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                goodsObj = widget.widgetGo;
                break;

            // The particle effect is started only while the sprite has no child objects.
            case "GoodsSprite":

                sprite = widget.widgetGo.GetComponent<UISprite>();
                if (widget.widgetGo.transform.childCount == 0)
                {
                    ParticleEffectProxy proxy = new ParticleEffectProxy(widget.widgetGo);
                    proxy.SetAttachToPanel(true);
                    proxy.Play(23335.ToString(), false);
                }
                break;

            case "GoodsLock":
                {
                    isLock = widget.widgetGo;
                }
                break;
            case "CHIP":
                {
                    chip = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {

        if (content == null)
        {
            goodsObj.SetActive(false);
            return;
        }

        AddGoods addGoods = content as AddGoods;

        // The displayed count comes from addGoods.mCount, not from the cell's stack count, while
        // the name, image, quality and lock state come from the cell.
        ItemCell itemCell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemCellById(addGoods.mInstanceID);

        if (itemCell == null || itemCell.data == null)
        {
            goodsObj.SetActive(false);
            return;
        }

        icon.IconID = itemCell.data.imageId;
        CommonTools.SetQuality(sprite, itemCell.data.qualityType);
        mExpLabel.text = itemCell.data.name;
        int addGoodsNum = addGoods.mCount;
        mNumLabel.text = CommonTools.GetChineseAmount(addGoodsNum);
        isLock.SetActive(itemCell.isLock);
        CommonTools.SetChipFlag(chip, itemCell);
        // A count above 1 appends " xN", so 3 items show as [Name x3]. A single item shows just
        // [Name].
        if (addGoodsNum > 1)
        {
            ChatMessageManager.GetInstance().AddSystemMessage(ManualLangCommon.GetString(510005) + "[" + itemCell.data.name + " x" + addGoodsNum + "]");
        }
        else
        {
            ChatMessageManager.GetInstance().AddSystemMessage(ManualLangCommon.GetString(510005) + "[" + itemCell.data.name + "]");
        }

    }

    public void PlayUIAnim()
    {
        // Position and alpha are reset on every play, so an instance that AnimFinish left at (50,
        // -300) starts again from (-165, -150).
        goodsObj.SetActive(true);
        this.gameObject.transform.localPosition = Vector3.zero;
        goodsObj.transform.localPosition = new Vector3(-165f, -150, 0);
        goodsObj.GetComponent<UISprite>().alpha = 0.01f;
        // A zero-duration scale tween restores full size after an earlier shrink in Wait.
        TweenScale ts = TweenScale.Begin(goodsObj, 0f, new Vector3(1f, 1f, 1f));
        TweenPosition pos = TweenPosition.Begin(goodsObj, mDurationTime, new Vector3(50f, -150, 0));
        var ta = TweenAlpha.Begin(goodsObj, mDurationTime, 1f);
        // Setting from after Begin makes the fade run from 0 to 1 instead of from the 0.01 set
        // above.
        ta.from = 0f;
        // Only the end of the position tween starts the next stage; the scale and alpha tweens
        // share its 0.2 s duration.
        pos.SetOnFinished(AnimFinish0);
    }

    private void AnimFinish0()
    {
        StartCoroutine(Wait());
    }

    /// <summary>
    /// Timeline: 0.2 s slide-in, a 0.6 s hold, then a 0.2 s shrink to (0.3, 0.2, 0.3) while moving
    /// 150 units down. That is about 1 s in total, less than the 1.2 s reveal interval of
    /// AddExpMainUI.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.6f);
        TweenScale ts = TweenScale.Begin(goodsObj, mDurationTime, new Vector3(0.3f, 0.2f, 0.3f));
        TweenPosition pos = TweenPosition.Begin(goodsObj, mDurationTime, new Vector3(50f, -300, 0));
        pos.SetOnFinished(AnimFinish);

    }

    /// <summary>
    /// Hides the goods object without raising an item event. The object stays under its window,
    /// which returns it to the pool when it closes.
    /// </summary>
    private void AnimFinish()
    {
        goodsObj.SetActive(false);
        goodsObj.transform.localPosition = new Vector3(50f, -300, 0);
    }

}
