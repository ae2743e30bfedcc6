/*
 * Renders one entry of the server list. OnPostWidgetAssemble picks out labels and sprites by
 * widget type and name, and SetContentImpl fills them from the MGServerItem held as item data.
 * Openflag picks a status sprite, the recommend/new/hot flags pick a badge, and the
 * comma-separated ServerDesc supplies an area icon, role level and role name. For friend servers
 * it also loads an avatar asynchronously into a circular head container created on first need.
 * OnRemove clears the avatar texture, and OnSelectServer raises the select event that
 * SelectServerUI handles.
 */
using UnityEngine;
using Telvorio.Protocols.Outgoing;

public class ServerItem : ASUIItemBase {
    private LableWidget mServerName;
    private LableWidget mServerRoleLevel;
    private UISprite mServerCarea;
    private UISprite mServerState;
    private UISprite mServerFlag;
    private LableWidget mServerRoleName;
    private AvatarComponent roleIcon;
    /// <summary>
    /// Local position the level label returns to on friend servers; on other servers the label is
    /// moved onto the name label's position instead.
    /// </summary>
    private UnityEngine.Vector3 mServerLevelOriPos = new UnityEngine.Vector3(30f, -22.5f, 0f);

    public override void OnPostWidgetAssemble(
      WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type) {
            case SteinUIWidgetType.LABEL:
            switch (widget.widgetGo.name) {
                case "server_name":
                    this.mServerName = widget as LableWidget;
                    break;
                case "Level":
                    this.mServerRoleLevel = widget as LableWidget;
                    break;
                case "Name":
                    this.mServerRoleName = widget as LableWidget;
                    break;
            }

            break;
            case SteinUIWidgetType.GAMEOBJECTWIDGET:
            switch (widget.widgetGo.name) {
                case "server_flag":
                    this.mServerFlag = widget.widgetGo.GetComponent<UISprite>();
                    break;
                case "server_state":
                    this.mServerState = widget.widgetGo.GetComponent<UISprite>();
                    break;
                case "Carea":
                    this.mServerCarea = widget.widgetGo.GetComponent<UISprite>();
                    break;
            }

            break;
        }
    }

    /// <summary>
    /// Typed view of the base item data; the as-cast yields null if the data is not an
    /// MGServerItem.
    /// </summary>
    private MGServerItem ServerItemData {
        get { return this._itemData as MGServerItem; }
    }

    public override void OnRemove() {
        base.OnRemove();
        if (roleIcon != null)
            roleIcon.SetTexture(null);
    }

    public override void SetContentImpl(object content) {
        this.mServerName.Text = this.ServerItemData.ServerName;
        // Openflag values not listed here leave the status sprite with whatever name it had
        // before.
        switch (this.ServerItemData.Openflag) {
            case -127:
            case -1:
            case 0:
                this.mServerState.spriteName = "serverstatus_maintains";
                break;
            case -2:
            case 3:
                this.mServerState.spriteName = "serverstatus_full";
                break;
            case 1:
                this.mServerState.spriteName = "serverstatus_smooth";
                break;
            case 2:
                this.mServerState.spriteName = "serverstatus_busy";
                break;
        }

        // Badges are checked in priority order: recommended wins over new, and new over hot. With
        // none of them set, the sprite name is a single space.
        if (this.ServerItemData.IsRecomment)
            this.mServerFlag.spriteName = "jian";
        else if (this.ServerItemData.IsNew)
            this.mServerFlag.spriteName = "xin";
        else if (this.ServerItemData.IsHot)
            this.mServerFlag.spriteName = "re";
        else
            this.mServerFlag.spriteName = " ";
        // The area icon starts hidden and is shown only when the first comma field is non-empty.
        // For example, ServerDesc "2,45" gives the headicon_bs sprite and level text formatted
        // from "45".
        mServerCarea.gameObject.SetActive(false);
        // String.Split never returns null or an empty array, so the data[0] length check is what
        // decides visibility.
        var data = this.ServerItemData.ServerDesc.Split(',');
        if (data != null && data.Length > 0 && data[0].Length > 0) {
            mServerCarea.gameObject.SetActive(true);
            // The sprite component is re-enabled here because a successful avatar load on an
            // earlier call disables it.
            mServerCarea.GetComponent<UISprite>().enabled = true;
            if (data.Length > 0) {
                // The first field is an area code from 0 to 5; any other value keeps the previous
                // sprite name.
                switch (data[0]) {
                    case "0":
                        this.mServerCarea.spriteName = "headicon_xl";
                        break;
                    case "1":
                        this.mServerCarea.spriteName = "headicon_mj";
                        break;
                    case "2":
                        this.mServerCarea.spriteName = "headicon_bs";
                        break;
                    case "3":
                        this.mServerCarea.spriteName = "headicon_fq";
                        break;
                    case "4":
                        this.mServerCarea.spriteName = "headicon_li";
                        break;
                    case "5":
                        this.mServerCarea.spriteName = "headicon_hb";
                        break;
                }
            }

            if (data.Length > 1) {
                // The level text comes from localized format 24401 filled with the second field.
                this.mServerRoleLevel.Text =
                    string.Format(ManualLangCommon.GetString(24401, false), data[1]);
            }

            // On non-friend servers the role name is cleared, the level label moves into the
            // name's slot, and any visible avatar is hidden.
            if (!ServerItemData.FriendServer) {
                this.mServerRoleName.Text = string.Empty;
                this.mServerRoleLevel.widgetGo.transform.localPosition = this.mServerRoleName.widgetGo.transform.localPosition;
                if (roleIcon != null && roleIcon.gameObject.activeSelf) {
                    roleIcon.gameObject.SetActive(false);
                }
            } else {
                // Friend servers restore the level label's position and replace the formatted
                // level with the raw second field.
                this.mServerRoleLevel.widgetGo.transform.localPosition = mServerLevelOriPos;
                this.mServerRoleLevel.Text = data[1];
                if (data.Length > 2) {
                    this.mServerRoleName.Text = data[2];
                }

                // The avatar needs at least five fields. The fourth goes through
                // CommonTools.GetSDKPicURL and is registered against the fifth, which is also the
                // key handed to DateSet.
                if (data.Length > 4) {
                    if (roleIcon == null) {
                        // The head container prefab is instantiated only once, under the area
                        // sprite, and later calls reuse it.
                        var go = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
                        roleIcon = NGUITools.AddChild(mServerCarea.gameObject, go).GetComponent<AvatarComponent>();
                    }

                    AvatarService.SetRoleToUrlDic(data[4], CommonTools.GetSDKPicURL(data[3], true));
                    // On success the avatar replaces the area sprite, sized 60 by 60 and drawn one
                    // depth above it. On failure it is hidden and the area sprite stays enabled.
                    roleIcon.DateSet(data[4], (isSuccess) => {
                        if (roleIcon == null) return;
                        if (isSuccess) {
                            roleIcon.gameObject.SetActive(true);
                            mServerCarea.GetComponent<UISprite>().enabled = false;
                            roleIcon.SetSize(60, 60).SetDepth(mServerCarea.GetComponent<UISprite>().depth + 1);
                        } else {
                            roleIcon.gameObject.SetActive(false);
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// Raises SERVER_ITEM_OP_SELECT through the item event; SelectServerUI handles it to pick this
    /// server.
    /// </summary>
    public void OnSelectServer() {
        this.InvokeItemEvent(SelectServerUI.SERVER_ITEM_OP_SELECT);
    }
}
