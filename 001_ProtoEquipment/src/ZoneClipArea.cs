/*
 * Crop screen for a texture, plus the ClipInfo object that configures it. A caller fills ClipInfo
 * with a source texture, an initial frame and one or both callbacks, then opens ZoneClipArea with
 * it. OnStart fits the texture to the screen and resets the frame ("drager"); Update keeps the
 * frame inside the shown image and resizes it by two-finger pinch, and buttons step its width by
 * 10. Ok maps the frame to source-pixel corners for posCallBack and, for textureCallBack, copies
 * those pixels into a new texture. With releasePicNow set, the source texture is destroyed on Ok
 * or on disable.
 */
using UnityEngine;
using System;
using Albenor.Commons.Bundles;

public class ClipInfo
{
    /// <summary>
    /// When true, ZoneClipArea destroys the source texture after a texture crop and when it is
    /// disabled.
    /// </summary>
    public bool releasePicNow { get; set; }

    public UnityEngine.Texture source
    {
        get;
        set;
    }

    /// <summary>
    /// x and y become the frame's world position on reset; width and height give its initial size
    /// and fixed ratio.
    /// </summary>
    public Rect defaultClipRect
    {
        get;
        set;
    }

    public Action<Vector2, Vector2> posCallBack;

    public Action<Texture2D> textureCallBack;

    /// <summary>
    /// The two overloads choose which callback Ok fills: corner positions, or a cropped texture.
    /// </summary>
    public void OnClipCompletion(Action<Vector2, Vector2> posCallBack)
    {
        this.posCallBack = posCallBack;
    }

    public void OnClipCompletion(Action<Texture2D> action)
    {
        textureCallBack = action;
    }
}

public class ZoneClipArea : ASteinUIBase
{
    public event Action canelBtnClickEvent;

    /// <summary>
    /// Smallest frame side allowed when shrinking or pinching.
    /// </summary>
    private const float scaleLimitMin = 145f;

    UIWidget drager;
    UISprite textureBg;

    Transform _dragerTf;

    Transform dragerTf
    {
        get
        {
            if (_dragerTf == null && drager != null)
            {
                _dragerTf = drager.transform;
            }

            return _dragerTf;
        }
    }

    UITexture texture;

    UITexture left;
    UITexture right;

    UITexture top;
    UITexture bottom;

    Rect initSize;
    ClipInfo clipInfo;

    /// <summary>
    /// Finger distance of the previous pinch frame; 0 means no pinch is in progress.
    /// </summary>
    float lastDistance;

    /// <summary>
    /// Half the shown texture size: bounds for clamping the frame and the offset from centered
    /// local coordinates to the top-left corner.
    /// </summary>
    float w;
    float h;

    /// <summary>
    /// Fixed width/height ratio of the frame: 178x238 gives about 0.748, and every resize
    /// recomputes height from width with it.
    /// </summary>
    float dragerRatio;

    /// <summary>
    /// Requires a ClipInfo parameter and already assembled widgets, since ApplyScreen sizes them.
    /// </summary>
    public override void OnStart(object param = null)
    {
        clipInfo = param as ClipInfo;

        initSize = clipInfo.defaultClipRect;

        dragerRatio = clipInfo.defaultClipRect.width / clipInfo.defaultClipRect.height;

        ApplyScreen();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Texture":
                {
                    texture = widget.GetComponent<UITexture>();
                }
                break;
            case "bgSprite":
                {
                    textureBg = widget.GetComponent<UISprite>();
                }
                break;
            case "drager":
                {
                    drager = widget.GetComponent<UIWidget>();
                }
                break;
            case "leftTexture":
                {
                    left = widget.GetComponent<UITexture>();
                }
                break;
            case "rightTexture":
                {
                    right = widget.GetComponent<UITexture>();
                }
                break;
            case "topTexture":
                {
                    top = widget.GetComponent<UITexture>();
                }
                break;
            case "bottomTexture":
                {
                    bottom = widget.GetComponent<UITexture>();
                }
                break;
            case "okBtn":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Ok_Btn_Click;
                }
                break;
            case "canelBtn":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Canel_Btn_Click;
                }
                break;
            case "Button002":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Add_Btn_Click;
                }
                break;
            case "Button001":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Sub_Btn_Click;
                }
                break;
            case "resetButton":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = Reset_Btn_Click;
                }
                break;
        }

    }

    void ApplyScreen()
    {
        OpenPhotoComponent.UITextureGeometricSizeForScreen(clipInfo.source, texture);
        OpenPhotoComponent.AdaptSpriteForTexture(textureBg, texture);

        // texture.width is an int, so halving truncates: 515 gives 257.
        w = texture.width / 2;
        h = texture.height / 2;
        // The frame is reset only after the shown size and bounds are known.
        Reset_Btn_Click(null);
    }

    void Canel_Btn_Click(GameObject go)
    {
        if (canelBtnClickEvent != null)
        {
            canelBtnClickEvent();
        }

        SelfClose();
    }

    /// <summary>
    /// Converts the frame center from local coordinates (origin at image center, y up) to distances
    /// from the left and top edges, then scales by source/shown size. Example: source 1000x2000
    /// shown at 515x1030 (scale about 1.94), frame 178x238 at (0,0): w=257, h=515, topPos about
    /// (326, 769).
    /// </summary>
    void Ok_Btn_Click(GameObject go)
    {
        float localX = drager.transform.localPosition.x;
        float localY = drager.transform.localPosition.y;

        float x;
        float y;

        if (localX != 0)
        {
            x = w + localX;
        }
        else
        {
            x = w;
            localX = x;
        }

        if (localY != 0)
        {
            y = h - localY;
        }
        else
        {
            y = h;
            localY = y;
        }

        float xPic = clipInfo.source.width / (float)texture.width;
        float yPic = clipInfo.source.height / (float)texture.height;
     
        Vector2 topPos = new Vector2((x - (drager.width / 2f)) * xPic, (y - (drager.height / 2f)) * yPic);
        Vector2 botPos = new Vector2((x + (drager.width / 2f)) * xPic, (y + (drager.height / 2f)) * yPic);

        if (clipInfo.posCallBack != null)
        {
            clipInfo.posCallBack(topPos, botPos);
        }

        if (clipInfo.textureCallBack != null)
        {
            Texture2D tex = null;

            float clipWidth = drager.width * xPic;
            float clipHeight = drager.height * yPic;

            // GetPixels counts rows from the bottom, so the top-based y is converted as height -
            // top - clipHeight; the source must be a readable Texture2D.
            Color[] colors = (texture.mainTexture as Texture2D).GetPixels((int)topPos.x, (int)(texture.mainTexture.height - topPos.y - clipHeight), (int)clipWidth, (int)clipHeight);
              
            // RGB24 drops any alpha channel from the crop.
            tex = new Texture2D((int)clipWidth, (int)clipHeight, TextureFormat.RGB24, false);
              
            tex.SetPixels(0, 0, (int)clipWidth, (int)clipHeight, colors);
            tex.Apply();
          
            // The source is released before the callback, which then receives only the new cropped
            // texture.
            if (clipInfo != null && clipInfo.source != null && clipInfo.releasePicNow == true)
            {
                UnityEngine.Object.Destroy(clipInfo.source);
                texture.mainTexture = null;
                BundleResources.GetResources().UnloadAssetBundle();
            }

            clipInfo.textureCallBack(tex);
        }
    }

    void Reset_Btn_Click(GameObject go)
    {
        // Sets the world position, not the local one, from defaultClipRect's x and y.
        dragerTf.position = new Vector3(initSize.x, initSize.y, 0);

        drager.width = (int)initSize.width;
        drager.height = (int)initSize.height;
    }

    /// <summary>
    /// Shrinks by 10 while keeping the ratio: 178 wide becomes 168, and 168/0.748 gives 224; the
    /// step is refused if either side would fall below 145.
    /// </summary>
    void Sub_Btn_Click(GameObject go)
    {
        int w = drager.width;
        int h = drager.height;

        w -= 10;
        h = (int)(w / dragerRatio);

        if (w >= scaleLimitMin && h >= scaleLimitMin)
        {
            drager.width = w;
            drager.height = h;
        }
    }

    /// <summary>
    /// Grows by 10 only while width stays at most the shown width minus 10 and height below the
    /// shown height minus 10.
    /// </summary>
    void Add_Btn_Click(GameObject go)
    {
        int w = drager.width;
        int h = drager.height;

        w += 10;
        h = (int)(w / dragerRatio);

        if (w <= texture.width - 10f && h < texture.height - 10f)
        {
            drager.width = w;
            drager.height = h;
        }
    }

    void Update()
    {
        if (dragerTf != null)
        {
            float width = drager.width * 0.5f;
            float height = drager.height * 0.5f;

            float x = dragerTf.transform.localPosition.x;
            float y = dragerTf.transform.localPosition.y;

            // Keeps the whole frame inside the shown image: with w=257 and a 178-wide frame, x
            // stays within -168 to 168.
            y = Mathf.Clamp(y, height - h, h - height);
            x = Mathf.Clamp(x, width - w, w - width);

            dragerTf.transform.localPosition = new Vector3(x, y, 0);
        }

        if (Input.touchCount > 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                Vector2 tempFingerPos1 = Input.GetTouch(0).position;
                Vector2 tempFingerPos2 = Input.GetTouch(1).position;

                float tempFloat = Vector2.Distance(tempFingerPos1, tempFingerPos2);

                // The first moved frame of a pinch only records the distance.
                if (lastDistance != 0)
                {
                    // The change in finger distance, in screen pixels, is added directly to the
                    // frame width.
                    float _scale = tempFloat - lastDistance;

                    int w = drager.width;
                    int h = drager.height;

                    w += (int)_scale;
                    h = (int)(w / dragerRatio);

                    if (w < texture.width && h < texture.height && w >= scaleLimitMin && h >= scaleLimitMin)
                    {
                        drager.width = w;
                        drager.height = h;
                    }

                    // Afterwards height is held at or above the minimum and width between the
                    // minimum and the shown width.
                    drager.height = (int)Mathf.Clamp(drager.height, scaleLimitMin, drager.height);
                    drager.width = (int)Mathf.Clamp(drager.width, scaleLimitMin, texture.width);
                }

                lastDistance = tempFloat;
            }
        }
        else
        {
            // With fewer than two touches the distance resets, so the next pinch starts without a
            // jump.
            lastDistance = 0;
        }
    }

    void LateUpdate()
    {
        // The four surrounding textures re-anchor every frame, after Update has moved or resized
        // the frame.
        left.UpdateAnchors();
        right.UpdateAnchors();
        top.UpdateAnchors();
        bottom.UpdateAnchors();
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
    /// Releases the source when releasePicNow is set, detaches the shown texture and unloads asset
    /// bundles, so closing without Ok also frees the picture.
    /// </summary>
    void OnDisable()
    {
        if (clipInfo != null)
        {
            if (clipInfo.source != null && clipInfo.releasePicNow == true)
            {
                UnityEngine.Object.Destroy(clipInfo.source);
            }
        }

        clipInfo = null;

        texture.mainTexture = null;

        BundleResources.GetResources().UnloadAssetBundle();
    }
}
