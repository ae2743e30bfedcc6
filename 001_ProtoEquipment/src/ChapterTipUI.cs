/*
 * Pops up a chapter or plot progress tip from a plot notification message: title, description,
 * progress bar, percentage and a spinning 3D character preview. OnPostWidgetAssemble binds the
 * labels and bar by widget name, OnStart fills them and starts the title scale-in, and
 * Load3DCharacter creates a render-texture preview unit or reuses it. OnStop returns that unit to
 * the render-texture manager, so the next OnStart builds a new one. Clicking the background closes
 * the tip.
 */
using UnityEngine;
using System;
public class ChapterTipUI : ASteinUIBase
{
    private UILabel mTittle;
    private UITexture mIcon;
    private UILabel mRewards;
    private UILabel mDesc;

    private UILabel mProgressTxt;
    private UIProgressBar mProgressBar;
    private GameObject mClickBg;

    /// <summary>
    /// Preview unit owned by this tip between Load3DCharacter and OnStop; null means none is
    /// allocated.
    /// </summary>
    UIRenderPreviewModel mTxChar;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType type = widget.data.type;
        // Only "Other" widgets are matched, and then by GameObject name, so renaming a node in the
        // layout leaves its field null.
        if (type == SteinUIWidgetType.Other)
        {
            switch (widget.widgetGo.name)
            {
                case "Title":
                    mTittle = widget.widgetGo.GetComponent<UILabel>();
                    break;
                    case "ChapterTipIcon":
                    mIcon = widget.widgetGo.GetComponent<UITexture>();
                    break;
                case "Rewards":
                    mRewards = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Desc":
                    mDesc = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Progress":
                    mProgressBar = widget.widgetGo.GetComponent<UIProgressBar>();
                    break;
                case "Value":
                    mProgressTxt = widget.widgetGo.GetComponent<UILabel>();
                    break;
                    case "bgClick":
                    mClickBg = widget.widgetGo;
                    UIEventListener.Get(mClickBg).onClick = this.OnBgClick;
                    break;
            }
        }
    }

    private void OnBgClick(GameObject pObj)
    {
        SelfClose();
    }

    public void NotifyChapterTip(object param)
    {
    }
    #region UNITY OVERRIDES
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        ProtoPlot.C0960_PlotRoleNotifyMessage msg = param as ProtoPlot.C0960_PlotRoleNotifyMessage;
        // An empty plot name hides the tip, but the fields are still filled below.
        if (string.IsNullOrEmpty(msg.plotName))
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
        mTittle.text = msg.plotName;
        mDesc.text = msg.detail;
        mProgressBar.value = (float)msg.finishPerc;
        mRewards.text = msg.detail;
        // The fraction is shown as a rounded-up percentage, so finishPerc 0.345 becomes 34.5, then
        // 35, then "35%".
        mProgressTxt.text = string.Format("{0}%",Mathf.CeilToInt((float)msg.finishPerc*100));

        // The character is rebuilt from the message's bip id and body parts on every start.
        Load3DCharacter(SpriteProtoData.Create(msg.bipId.ToString(), msg.bodyParts));

        // The title's parent starts at one tenth size and grows to full size over 0.15 seconds.
        mTittle.transform.parent.localScale = Vector3.one*0.1f;
        iTween.ScaleTo(mTittle.transform.parent.gameObject, iTween.Hash("target", mTittle.transform.parent.gameObject, "scale", Vector3.one, "time", 0.15));
    }

    void Load3DCharacter(SpriteProtoData protoData)
    {
        if (mTxChar == null)
        {
            // The first call creates the preview unit and sets up its pose; later calls only swap
            // the model's look via ChangeView.
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoData);
            mTxChar.OnLoadReadyInvoke = LoadReadyInvoke;
            mTxChar.Enable();

            mIcon.mainTexture = mTxChar.texture;
            // Subtracting (-0.2, -1, 0) moves the model 0.2 right and 1 up.
            mTxChar.model.transform.position =mTxChar.model.transform.position - new Vector3(-0.2f, -1f, 0);
            // The model is turned 180 degrees to face the camera, and the looping tween then spins
            // it a full turn every 5 seconds.
            mTxChar.model.transform.localRotation = Quaternion.Euler(0, 180, 0);
            TweenRotation tweenRot =  mTxChar.model.transform.gameObject.EnsureComponent<TweenRotation>();
            tweenRot.from = Vector3.zero;
            tweenRot.to =Vector3.up * 360f;
            tweenRot.duration = 5;
            tweenRot.style = UITweener.Style.Loop;
            // Called directly as well as registered as the load callback, so the scale is applied
            // now and again once loading finishes.
            LoadReadyInvoke();
        }
        else
        {
            mTxChar.ChangeView(protoData.bipResName, protoData.bodypartDic);
        }
    }

    void LoadReadyInvoke()
    {
        // The root is scaled up 3 times while its direct children are reset to unit scale.
        mTxChar.model.transform.localScale = Vector3.one * 3;
        foreach (Transform t in mTxChar.model.transform)
        {
            t.localScale = Vector3.one;
        }
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        // Releases the preview so the render texture is not held while the tip is stopped.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }
    #endregion

}
