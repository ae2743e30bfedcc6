/*
 * Pins the owner widget to one corner or edge of the root panel with fixed offsets, keeping the
 * size the widget had at Start. Start runs once, guarded by bStarted, and ApplyAnchor calls it
 * first when needed. Outside code may therefore call ApplyAnchor at any time, passing notch insets
 * that push the widget further in from the side it is pinned to. A missing owner or root disables
 * the component before any anchoring.
 */
using UnityEngine;

public class NGUIRootAnchorHelper : MonoBehaviour
{

    public enum UpdateType
    {
        OnEnable,
        Update,
    }

    public enum AnchorType
    {
        TL,
        T,
        TR,
        L,
        C,
        R,
        BL,
        B,
        BR
    }


    public UIRoot root;
    public UIWidget owner;
    public UpdateType updateType;
    public AnchorType type;
    public int offsetX;
    public int offsetY;

    private UIPanel rootPanel;
    private int widthCache;
    private int heightCache;

    bool bStarted = false;
    public void Start()
    {
        if (bStarted) return;

        bStarted = true;
        // Anchors are refreshed only on enable, so the offsets set by ApplyAnchor are not
        // recomputed every frame.
        GetComponent<UIWidget>().updateAnchors = UIRect.AnchorUpdate.OnEnable;
        if (root == null)
        {
            root = SteinGUIManager.GetInstance().GetComponent<UIRoot>();
        }

        if (owner == null)
            owner = GetComponent<UIWidget>();

        if (owner == null || root == null)
        {
            enabled = false;
            return;
        }

        // The size is captured once here; later size changes are not seen by ApplyAnchor.
        widthCache = owner.width;
        heightCache = owner.height;
        rootPanel = root.GetComponent<UIPanel>();

        ApplyAnchor();
    }

    public void ApplyAnchor(int notchOffset = 0 , int notchOffsetY = 0)
    {
        if (!bStarted) Start();

        switch (type)
        {
            // SetAnchor takes left, bottom, right and top offsets from the root's matching edges,
            // so the third and fourth values passed are the right and top offsets. With a 1280x720
            // root, a 200x100 widget, offsetX 10 and offsetY 20, right = -1070 and top = -600.
            // That leaves a 200x100 widget 10 from the left and 20 from the bottom.
            case AnchorType.BL:
                {                    
                    int top = -(RelativeWidth - notchOffset - offsetX - widthCache);
                    int bottom = -(RelativeHeight - offsetY - heightCache);
                    owner.SetAnchor(root.gameObject, offsetX + notchOffset, offsetY, top, bottom);
                }
                break;
            case AnchorType.BR:
                {                    
                    int top = (RelativeWidth - notchOffset - offsetX - widthCache);
                    int bottom = (RelativeHeight - offsetY - heightCache);
                    owner.SetAnchor(root.gameObject, top, offsetY, -offsetX - notchOffset, -bottom);
                }
                break;
            case AnchorType.TR:
                {
                    int top = (RelativeWidth - notchOffset - offsetX - widthCache);
                    int bottom = (RelativeHeight - offsetY - heightCache);
                    owner.SetAnchor(root.gameObject, top, bottom, -offsetX - notchOffset, -offsetY);
                }
                break;
            case AnchorType.TL:
                {
                    int top = -(RelativeWidth - notchOffset - offsetX - widthCache);
                    int bottom = (RelativeHeight - offsetY - heightCache);
                    owner.SetAnchor(root.gameObject, offsetX + notchOffset, bottom, top, -offsetY);
                }
                break;
            // Centred horizontally and shifted by offsetX; notchOffsetY is used only in this case,
            // lifting the widget off the bottom.
            case AnchorType.B:
                {
                    int left = (RelativeWidth / 2 + offsetX) - (widthCache / 2);
                    int right = -RelativeWidth / 2 + offsetX + (widthCache / 2);
                    int bottom = -(RelativeHeight - notchOffsetY - offsetY - heightCache);
                    owner.SetAnchor(root.gameObject, left, offsetY + notchOffsetY, right, bottom);
                }
                break;
            // T and L, like C, which has no case, leave the widget's anchors unchanged.
            case AnchorType.T:

                break;
            case AnchorType.L:

                break;
            case AnchorType.R:
                {
                    int left = (RelativeWidth - notchOffset - offsetX - widthCache);
                    int top = (RelativeHeight / 2 + offsetY) - (heightCache / 2);
                    int bottom = -RelativeHeight / 2 + offsetY + (heightCache / 2);
                    owner.SetAnchor(root.gameObject, left, top, -offsetX - notchOffset, bottom);
                }
                break;
        }
    }

    /// <summary>
    /// Scales the root panel height by activeHeight / Screen.height: a 1080-unit panel on a
    /// 1080-pixel screen with activeHeight 720 gives 720.
    /// </summary>
    private int RelativeHeight
    {
        get
        {
            return (int)(rootPanel.height * ((float)root.activeHeight / (float)Screen.height));
        }
    }


    private int RelativeWidth
    {
        get
        {
            return (int)(rootPanel.width * ((float)root.activeHeight / (float)Screen.height));
        }
    }


}
