/*
 * Shows a short-lived gift notice from a gift notify message: OnStart fills the message text,
 * sender level and gift icon, and shows the sender's career head, switching to a round avatar
 * photo when it loads. It then restarts the background's TweenPosition and schedules Close, which
 * closes the panel through SelfClose after five seconds. The widget fields are captured by child
 * name in OnPostWidgetAssemble, so assembly must happen before OnStart.
 */
using System.Text;
using ProtoFriend;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoEnemy;
using Albenor;

/// <summary>
/// 礼物提醒UI
/// </summary> 
public class GiftHintUI : ASteinUIBase
{
    UILabel mText;
    GameObject mBG;
    UIIcon mHead;
    UILabel mLevel;
    UIIcon mGift;
    private AvatarComponent roleIcon;
    /// <summary>
    /// Each widget is matched by its GameObject name; a prefab child with another name leaves its
    /// field null, and OnStart uses every one of these fields.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TEXT":
                this.mText = (widget as SUILableWidget).lable; break;
            case "BG":
                this.mBG = widget.widgetGo; break;
            case "Icon":
                this.mHead = widget.widgetGo.GetComponent<UIIcon>(); break;
            case "Level":
                this.mLevel = (widget as SUILableWidget).lable; break;
            case "GIFT":
                this.mGift = widget.widgetGo.GetComponent<UIIcon>(); break;
        }
    }

    #region override
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        C1216_FriendSendGiftNotifyMessage msg = param as C1216_FriendSendGiftNotifyMessage;
        mText.text = msg.content;

        CommonTools.SetCareerHead(mHead, msg.sender.career, msg.sender.headIcon);
        mHead.gameObject.SetActive(true);

        // The avatar is created once under the head icon's parent and reused on later OnStart
        // calls; BreakCallBack is called on it before DateSet registers the callback for the new
        // sender.
        if (roleIcon == null)
        {
            var photo = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            roleIcon = NGUITools.AddChild(mHead.transform.parent.gameObject, photo).GetComponent<AvatarComponent>();
        }
        if (roleIcon != null)
        {
            roleIcon.BreakCallBack();
        }
        roleIcon.DateSet(msg.sender.roleId.ToString(),
           isSuccess =>
           {
               // On success the photo is shown at 90x90, one depth above the career head, which is
               // hidden; on failure the career head stays as the fallback.
               if (isSuccess)
               {
                   roleIcon.gameObject.SetActive(true);
                   this.mHead.gameObject.SetActive(false);
                   roleIcon.SetSize(90, 90).SetDepth(mHead.GetComponent<UIWidget>().depth + 1);
               }
               else
               {
                   roleIcon.gameObject.SetActive(false);
                   this.mHead.gameObject.SetActive(true);
               }
           }
           );
        mLevel.text = msg.sender.roleLevel.ToString() + ManualLangCommon.GetString(44711);
        mGift.IconID = msg.giftIcon;
        mGift.mMakePerfect = true;

        // Places the background at (-1000, 0, 0) before the tween is reset to its beginning and
        // enabled.
        mBG.transform.localPosition = Vector3.left * 1000;
        TweenPosition tp = mBG.GetComponent<TweenPosition>();
        tp.ResetToBeginning();
        tp.enabled = true;
        // Unity's Invoke finds Close by its name, so renaming Close stops the hint from closing
        // itself after 5 seconds.
        base.Invoke("Close", 5);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStop(object param = null)
    {
    }
    #endregion

    public void Close()
    {
        SelfClose(null);
    }
}
