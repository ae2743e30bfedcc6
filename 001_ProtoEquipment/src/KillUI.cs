/*
 * Shows a kill announcement for five seconds: the killer's and the victim's names and heads, and a
 * streak text built from the kill count. Each side first shows the career head; a round avatar
 * component is created once and loads the player's picture by role id, and it covers the career
 * head only when loading succeeds. OnStop clears both avatar textures.
 */
using UnityEngine;
using ProtoBattlefield;

/// <summary>
/// 跨服战场击杀提示UI
/// </summary>
public class KillUI : ASteinUIBase
{
    private UIIcon mLeftHead;
    private UILabel mLeftName;
    private UIIcon mRightHead;
    private UILabel mRightName;
    private UILabel mDes;

    private AvatarComponent mLeftIcon;
    private AvatarComponent mRightIcon;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "NAME":
                mLeftName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HEAD":
                mLeftHead = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "NAME2":
                mRightName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HEAD2":
                mRightHead = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Des":
                mDes = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer { get { return "Main"; } }
    
    /// <summary>
    /// UI相关信息初始化
    /// </summary>
    public override void OnStart(object param=null)
    {
        if (param == null) return;

        var msg = param as C0800_BattlefieldKillNotifyMessage;
        
        // The KR language puts "S" before the count and others put it after; for killNum 3 the
        // text is "S3!" or "3S!".
        if (GameLangDataForm.sCurLanguageIndex == (int)eLanguageType.KR)
        {
            mDes.text = "S"+msg.killNum+"!";
        }
        else
        {
            mDes.text = msg.killNum+"S!";
        }

        mLeftHead.gameObject.SetActive(true);
        CommonTools.SetCareerHead(mLeftHead, msg.attRoleCareer, msg.attHeadIcon);
        mLeftName.text = msg.attRoleName;

        // The avatar is created only once, as a sibling of the career head, and reused on later
        // kills.
        if (mLeftIcon == null)
        {
            GameObject obj = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            mLeftIcon = NGUITools.AddChild(mLeftHead.transform.parent.gameObject, obj).GetComponent<AvatarComponent>();
        }
        mLeftIcon.DateSet(msg.attRoleId.ToString(), (isSuccess) =>
        {
            // The callback first checks that the avatar still exists; on success it shows the
            // avatar at 70x70, one depth above the career head, and hides the head, and on failure
            // it hides the avatar so the career head stays.
            if (mLeftIcon == null) return;
            if (isSuccess)
            {
                mLeftIcon.gameObject.SetActive(true);
                mLeftHead.gameObject.SetActive(false);
                mLeftIcon.SetSize(70, 70).SetDepth(mLeftHead.gameObject.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                mLeftIcon.gameObject.SetActive(false);
            }
        });

        mRightHead.gameObject.SetActive(true);
        CommonTools.SetCareerHead(mRightHead, msg.defRoleCareer, msg.defHeadIcon);
        mRightName.text = msg.defRoleName;
        if (mRightIcon == null)
        {
            GameObject obj = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            mRightIcon = NGUITools.AddChild(mRightHead.transform.parent.gameObject, obj).GetComponent<AvatarComponent>();
        }
        mRightIcon.DateSet(msg.defRoleId.ToString(), (isSuccess) =>
        {
            if (mRightIcon == null) return;
            if (isSuccess)
            {
                mRightIcon.gameObject.SetActive(true);
                mRightHead.gameObject.SetActive(false);
                mRightIcon.SetSize(70, 70).SetDepth(mRightHead.gameObject.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                mRightIcon.gameObject.SetActive(false);
            }
        });
        
        // Calls Close by name after 5 seconds, so renaming Close breaks the auto-close.
        Invoke("Close", 5);
    }
    public override void OnOpenBegin(){}
    public override void OnStop(object param=null)
    {
        // Clearing the textures stops the next kill from briefly showing the previous players'
        // pictures.
        if (mLeftIcon != null)
        {
            mLeftIcon.SetTexture(null);
        }
        if (mRightIcon != null)
        {
            mRightIcon.SetTexture(null);
        }
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public void Close()
    {
        SelfClose(null);
    }
}
