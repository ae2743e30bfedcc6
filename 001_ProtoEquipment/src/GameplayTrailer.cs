/*
 * Shows a full-screen image for a quest state notice and, two seconds after opening, reveals one
 * button that closes the screen. OnPostWidgetAssemble caches widgets by name. OnStart reads the
 * notice's image id and goID, and OnOpenBegin hides the other UI and starts the ShowButton
 * coroutine. The goID stored in OnStart sets both the button text and the click branch. Closing
 * shows the other UI again, calls the role-head module and stops any pending coroutine.
 */
using System.Collections;
using UnityEngine;

public class GameplayTrailer : ASteinUIBase
{
    private UILabel levelLabel;
    private UISprite nameSprite;
    private GameObject obButton;
    private UILabel mBtnLabel;
    private GameObject obqButton;
    private UITexture texture;
    /// <summary>
    /// Set in OnStart. A positive value makes a click send server message 1021 carrying it; zero or
    /// less makes a click process the main quest locally.
    /// </summary>
    private int mGoID;
    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "openLevelLabel":
                levelLabel = widget.GetComponent<UILabel>();
                break;
            case "okButton":
                // The button starts hidden so it cannot be clicked before ShowButton reveals it.
                // Its child Label is cached so OnStart can set its text.
                UIEventListener.Get(widget.widgetGo).onClick = OnCancelButton_Click;
                obButton = widget.widgetGo;
                obButton.SetActive(false);
                mBtnLabel = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "collider":
                break;
            case "Texture":
                texture = widget.GetComponent<UITexture>();
                break;
            case "nameSprite":
                nameSprite = widget.GetComponent<UISprite>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param is expected to be a QuestStateNoticeItem: rightImgId picks the background texture
        // and goID picks the button's behaviour.
        ProtoQuest.QuestStateNoticeItem data = param as ProtoQuest.QuestStateNoticeItem;
        LoadingImageManager.ApplyBgTexture(texture, data.rightImgId, null);
        this.mGoID = data.goID;
        // For example, goID 5 selects string 1000084 and goID 0 selects 1000358.
        this.mBtnLabel.text = ManualLangCommon.GetString(mGoID > 0 ? 1000084 : 1000358);
    }

    public override void OnOpenBegin()
    {
        // The UI hidden here is shown again in OnCloseComplete. Hiding the button again makes a
        // reopened screen wait the full delay.
        CommonTools.ShowOrHideUI(false);
        obButton.SetActive(false);
        this.StartCoroutine(this.ShowButton());
    }

    /// <summary>
    /// After two seconds the button is shown. If guide 10047 step 1 is open, the button is
    /// registered with the player guide, and the guided action performs the same click and then
    /// calls the role-head module with 14 and 10047.
    /// </summary>
    IEnumerator ShowButton()
    {
        yield return new WaitForSeconds(2.0f);
        obButton.SetActive(true);
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10047, 1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(obButton, delegate
            {
                this.OnCancelButton_Click(null);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 14, 10047);
            }, 10047, 1);
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CommonTools.ShowOrHideUI(true);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT);
        // Stops a still-waiting ShowButton so it cannot reveal the button or register the guide
        // after the screen has closed.
        StopAllCoroutines();
    }

    /// <summary>
    /// Both branches close the screen. The go argument is unused, which is why the guide callback
    /// can pass null.
    /// </summary>
    private void OnCancelButton_Click(GameObject go)
    {
        if (mGoID > 0)
        {
            var reqMessage = new ProtoProceed.C1021_ProceedGoReqMessage();
            var notification = GameServerHelper.GetInstance().GetMessage(1021);
            reqMessage.goId = mGoID;
            notification.SetData(reqMessage);
            GameServerHelper.GetInstance().SendMessage(notification);

            this.SelfClose();
        }
        else
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.ProcessMainQuest();
            this.SelfClose();
        }
    }
}
