/*
 * One row of the nearby-players list. It fills name, guild, level, battle score and career icon
 * from a NearPlayerItem. It also tries to replace the head icon with a round avatar picture
 * fetched by role id, and falls back to the icon when that fails. OnPostWidgetAssemble finds each
 * widget by type and name. SetContentImpl then uses them all without checks, so every named widget
 * must exist in the layout.
 */
using UnityEngine;

using ProtoMap;

public class MapNearPlayerItem : ASUIItemBase
{
    public GameObject selectObj;
    public UISprite careericon;
    public UILabel levelLbl;           //等级
    public UILabel playerNameLbl;    //玩家名称
    public UILabel powerNumLbl;
    public UILabel gangNameLbl;
    public UIIcon headIcon;
    /// <summary>
    /// A copy of the shown player's role id, kept in a public field for code outside this row.
    /// </summary>
    public int roleId;

    /// <summary>
    /// The round-mask prefab. It is loaded only when the avatar container is first created.
    /// </summary>
    private GameObject ContainerPrefab;

    public ProtoMap.NearPlayerItem Data { get; set; }

    /// <summary>
    /// Created on the first fill and reused when the row is filled again for another player.
    /// </summary>
    public AvatarComponent photoTexture { get; set; }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "level":
                        levelLbl = (widget as SUILableWidget).lable;
                        break;
                    case "playerName":
                        playerNameLbl = (widget as SUILableWidget).lable;
                        break;
                    case "gonghuiName":
                        gangNameLbl = (widget as SUILableWidget).lable;
                        break;
                    case "powerNum":
                        powerNumLbl = (widget as SUILableWidget).lable;
                        break;
                }
                break;
            case SteinUIWidgetType.NoBackGround:
                switch (widget.widgetGo.name)
                {
                    case "Select":
                        selectObj = widget.widgetGo;
                        // Hidden at assembly and again on every fill, so a reused row never starts
                        // out selected.
                        selectObj.SetActive(false);
                        break;
                    case "careericon":
                        careericon = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "headIcon":
                        headIcon = widget.widgetGo.GetComponent<UIIcon>();
                        headIcon.mMakePerfect = true;
                        break;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The content must be a NearPlayerItem. Any other type gives null here, and the next line
        // would fail.
        Data = content as NearPlayerItem;
        playerNameLbl.text = Data.roleName;
        gangNameLbl.text = Data.gangName;
        levelLbl.text = Data.level.ToString();
        powerNumLbl.text = Data.battleScore.ToString();
        roleId = Data.roleId;

        careericon.gameObject.SetActive(true);
        CommonTools.SetCareerIcon(careericon, Data.career);

        headIcon.IconID = Data.headId;
        // The icon is shown first and stays visible until the avatar callback reports success.
        headIcon.gameObject.SetActive(true);

        if (photoTexture == null)
        {
            // The container becomes a child of the icon's parent, so it sits beside the icon and
            // shares its position space.
            ContainerPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            photoTexture = NGUITools.AddChild(headIcon.transform.parent.gameObject, ContainerPrefab).GetComponent<AvatarComponent>();
        }

        // On success, the picture is shown at 80×80, one depth above the icon, and the icon is
        // hidden. On failure, the icon is shown and the picture is hidden.
        photoTexture.DateSet(Data.roleId.ToString(), (isSuccess) =>
        {
            if (isSuccess)
            {
                //关掉ICON 打开贴图
                headIcon.gameObject.SetActive(false);
                photoTexture.gameObject.SetActive(true);
                photoTexture.SetSize(80, 80).SetDepth(headIcon.GetComponent<UIWidget>().depth+1);
            }
            else
            {
                //关掉贴图 打开ICON
                photoTexture.gameObject.SetActive(false);
                headIcon.gameObject.SetActive(true);
            }
        });

        // The avatar is placed at the head icon's position on every fill.
        photoTexture.transform.localPosition = headIcon.transform.localPosition;

        selectObj.SetActive(false);
    }
}
