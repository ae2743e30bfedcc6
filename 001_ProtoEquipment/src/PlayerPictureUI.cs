/*
 * Panel that shows a player's picture and lets the viewer replace it or cut a head image from it.
 * OnStart attaches an OpenPhotoComponent once, routing album receipts to OnOpenPhoto and upload
 * completion to closing this panel, and then lays out the PlayerPictureInfo it was given. Widgets
 * are bound by name in OnPostWidgetAssemble. Changing the photo runs OpenPhoto, then the base64
 * receipt, then UpLoad with LoadPictureFunc as the size gate; setting a head opens the clip UI on
 * the shown texture and sends the chosen corners to the server.
 */
using UnityEngine;
using System;
using System.Text;
using Albenor.Commons.Bundles;

public class PlayerPictureUI : ASteinUIBase
{
    /// <summary>
    /// Minimum pixel size of an uploaded picture; both dimensions must reach these values.
    /// </summary>
    public const float TEXTURE_LIMIT_WIDTH = 200;
    public const float TEXTURE_LIMIT_HEIGHT = 300;

    public UITexture texture;

    /// <summary>
    /// Assigned only when OnStart adds the component; if one is already on the GameObject this
    /// stays null.
    /// </summary>
    OpenPhotoComponent photo;

    GameObject limitSizePanel;
    GameObject setHeadBtn;
    GameObject changePhotoBtn;

    UISprite textureBg;

    GameObject passPanel;
    UILabel sizelimitLabel; 

    /// <summary>
    /// Becomes true once a picture is shown or accepted; setting a head requires it.
    /// </summary>
    public bool isHavaTexture = false;
    /// <summary>
    /// Copied from PlayerPictureInfo.pass; when true, setting a head is refused with an alert.
    /// </summary>
    public bool isPass = false;

    public override void OnStart(object param = null)
    {
        if(gameObject.GetComponent<OpenPhotoComponent>() == null)
        {
            photo = gameObject.AddComponent<OpenPhotoComponent>();
            photo.OnOpenReceiptCompletion(OnOpenPhoto);
            photo.OnUpLoadCompletion(OnUpLoadCompletion);
        }

        if (param != null)
        {
            // The "as" cast yields null for any other parameter type.
            PlayerPictureInfo info = param as PlayerPictureInfo;

            if (info.texture != null)
            {
                OpenPhotoComponent.UITextureGeometricSizeForScreen(info.texture, texture);
                OpenPhotoComponent.AdaptSpriteForTexture(textureBg, texture);

                passPanel.SetActive(info.pass);
                isPass = info.pass;
                isHavaTexture = true;
            }
            
            // Button visibility follows isSelectAndClip even when no texture was given.
            setHeadBtn.SetActive(info.isSelectAndClip);
            changePhotoBtn.SetActive(info.isSelectAndClip); 
            info = null; 
        }
    }

    public override void OnOpenBegin()
    {
        limitSizePanel.SetActive(false);
    }

    void OnOpenPhoto(string content)
    {
        if (string.IsNullOrEmpty(content))
        {
            return;
        }

        // Convert.FromBase64String throws FormatException on content that is not valid base64.
        byte[] bytes = Convert.FromBase64String(content);

        photo.UpLoad(bytes, LoadPictureFunc);

        // Asset bundles are unloaded right after the upload flow starts.
        BundleResources.GetResources().UnloadAssetBundle();
    }

    bool LoadPictureFunc(Texture tex)
    {
        bool isNormal = false;

        // A 200x300 picture passes; 199x400 fails on width and shows the limit panel with both
        // limits.
        if (tex.width >= TEXTURE_LIMIT_WIDTH && tex.height >= TEXTURE_LIMIT_HEIGHT)
        {
            isHavaTexture = true;
            isNormal = true;
        }
        else
        {
            limitSizePanel.SetActive(true);
            sizelimitLabel.text = string.Format(ManualLangCommon.GetString(1000690), TEXTURE_LIMIT_WIDTH, TEXTURE_LIMIT_HEIGHT);
        }

        tex = null;

        return isNormal;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Widgets are matched by GameObject name; unlisted names are ignored.
        switch (widget.widgetGo.name)
        {
            case "bg":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnBg_Click;
                }
                break;
            case "Texture":
                {
                    texture = widget.GetComponent<UITexture>();
                    texture.gameObject.SetActive(true);
                    // The frame sprite is the "Sprite" child of the Texture widget.
                    textureBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
                }
                break;
            case "setHeadButton":
                {
                    setHeadBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = OnSetHead_Btn_Click;
                }
                break;
            case "changePhotoButton":
                {
                    changePhotoBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = OnChange_Btn_Click;
                }
                break;
            case "changePhotoButton002":
                {
                    // A second change button with the same handler, not stored in a field.
                    UIEventListener.Get(widget.widgetGo).onClick = OnChange_Btn_Click;
                }
                break;
            case"limitSizePanel":
                {
                    limitSizePanel = widget.widgetGo;
                    limitSizePanel.SetActive(false);
                }
                break;
            case "pass":
                {
                    passPanel = widget.widgetGo;
                }
                break;
            case "sizelimitLabel":
                {
                   sizelimitLabel=widget.GetComponent<UILabel>();
                }
                break;
            case "ClipArea":
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
        }
    }

    public void OnBg_Click(GameObject go)
    {
        SelfClose();
    }

    public void OnSetHead_Btn_Click(GameObject go)
    {
        // Needs a shown picture that has not passed review.
        if (isHavaTexture && isPass == false)
        {
            ClipInfo clipInfo = new ClipInfo();

            clipInfo.source = texture.mainTexture;
            // A 197x197 frame gives the clip UI a square ratio of 1.
            clipInfo.defaultClipRect = new Rect(0, 0, 197, 197);
            // False keeps the shown texture alive, since this panel still displays it.
            clipInfo.releasePicNow = false;
            clipInfo.OnClipCompletion(OnHeadUpLoad);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_CLIPPHOTO, clipInfo); 
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000691), 3.0f);
        }
    }

    private void OnUpLoadCompletion()
    {
        SelfClose();
    }

    /// <summary>
    /// Receives the frame corners in source-pixel coordinates from ZoneClipArea; the callback
    /// closes the clip UI whatever the result.
    /// </summary>
    private void OnHeadUpLoad(Vector2 leftTopPos, Vector2 rightBottomPos)
    {
        StartCoroutine(ZoneServerRequeset.RequestSetNewHead(RoleCharacter.GetInstance().RolePlayer.RoleId, leftTopPos, rightBottomPos, (isSuccess,ver) => 
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_CLIPPHOTO); 
        }));       
    }

    public void OnChange_Btn_Click(GameObject go)
    {
        // The limit warning is hidden before a new album pick.
        limitSizePanel.SetActive(false);
        photo.OpenPhoto();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    /// <summary>
    /// Asset bundles are unloaded when the panel starts closing.
    /// </summary>
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();

        BundleResources.GetResources().UnloadAssetBundle();
    }
}
