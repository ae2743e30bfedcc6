/*
 * Market "drop more" detail window filled from the 2865 response passed to OnStart. OnOpenComplete
 * sets the forward button text and remaining time and lists reward items in a goods container that
 * stays hidden when there are none. It also loads two textures asynchronously and places the image
 * and button according to layoutType. OnClickGo sends a 2866 forward request for the same
 * marketId, and ParentUIIndex supplies the second entry of BackBgUI from the panel type.
 */
using System.Collections.Generic;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using UnityEngine;
public class OperatingDropMoreUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private GameObject mGoBtn;
    private UILabel mGoLabel;
    private UILabel mRemainTimeLabel;
    private UITexture mImage;
    private UILabel mDesLabel;
    private UITexture mTexture;
    private ProtoMarket.C2865_MarketDropMoreDetailRespMessage mMsg2865;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "GoBtn":
                mGoBtn = widget.widgetGo;
                break;
            case "GoLabel":
                mGoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RemainTime":
                mRemainTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Image":
                mImage = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Des":
                mDesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Matter":
                mTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
        }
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

    public override void OnStart(object param = null)
    {
        this.mMsg2865 = param as ProtoMarket.C2865_MarketDropMoreDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {
    }

    /// <summary>
    /// A null message or baseItem gives 1. panelType maps 0→1, 2→0, 3→60, 4→3 and 5→70; any other
    /// value, including 1, gives 60.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2865 == null || mMsg2865.baseItem == null)
                return 1;
            switch (mMsg2865.baseItem.panelType)
            {
                case 0:
                    return 1;
                case 2:
                    return 0;
                case 3:
                    return 60;
                case 4:
                    return 3;
				case 5:
					return 70;
                default:
                    return 60;
            }
        }
    }

    public override int[] BackBgUI
    {
        get
        {
            // Built on every read, so it follows whatever message OnStart last stored.
            return new int[] { 72, ParentUIIndex };
        }
    }

    public override void OnOpenBegin()
    {

    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        OperatingGoods prefab = SteinGeneralUtils.EnsureComponent<OperatingGoods>(Module.LoadGameObject("GOODS_ITEM"));
        this.mContain.SetPrefab(prefab);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mGoLabel.text = mMsg2865.item.forwardName;
        // An empty times string falls back to the localised text with id 30007.
        if (string.IsNullOrEmpty(mMsg2865.baseItem.times))
        {
            mRemainTimeLabel.text = ManualLangCommon.GetString(30007);
        }
        else
        {
            mRemainTimeLabel.text = mMsg2865.baseItem.times;
        }

        // The container's parent stays hidden unless at least one ItemCell is produced, so a null
        // or empty item list leaves the reward area hidden.
        mContain.container.Clear();
        mContain.widgetGo.transform.parent.gameObject.SetActive(false);
        if (mMsg2865.item.item != null)
        {
            List<ItemCell> items = CommonTools.GetItemCell(mMsg2865.item.item);
            if (items.Count > 0)
            {
                mContain.widgetGo.transform.parent.gameObject.SetActive(true);
                mContain.SetContents(items.ToArray());
                // Reposition lays out the items just created.
                mContain.container.Reposition();
            }
        }
        // The asset path is the UI2D resource type name, a slash, then the bgImage name.
        var ResInfo = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.UI2D.ToString() + "/" + mMsg2865.item.bgImage);
        ResInfo.OnCallback(
            (r) =>
            {
                // A failed load only logs a warning and leaves the texture unchanged.
                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", mMsg2865.item.bgImage, r.Error);
                    return;
                }

                // 已经关闭了
                if (Module.GetOpennedUi(mUIIndex) == null)
                {
                    return;
                }

                mTexture.mainTexture = r.Result;

            });
        // Loads the foreground image the same way and writes it to mImage. The two loads are
        // independent and can finish in either order.
        var ResInfo2 = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.UI2D.ToString() + "/" + mMsg2865.item.image);
        ResInfo2.OnCallback(
                 (r) =>
                 {
                     if (!string.IsNullOrEmpty(r.Error))
                     {
                         Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", mMsg2865.item.image, r.Error);
                         return;
                     }

                // 已经关闭了
                if (Module.GetOpennedUi(mUIIndex) == null)
                     {
                         return;
                     }

                     mImage.mainTexture = r.Result;

                 });
        // Layout 1 puts the image upper left and the button lower right; layout 2 puts the image
        // near top centre and the button lower left. Other values keep the prefab positions.
        switch (mMsg2865.item.layoutType)
        {
            case 1:
                mImage.transform.localPosition = new UnityEngine.Vector3(-300f, 270f, 0);
                mGoBtn.transform.localPosition = new UnityEngine.Vector3(390f, -240f, 0);
                break;
            case 2:
                mImage.transform.localPosition = new UnityEngine.Vector3(30f, 227f, 0);
                mGoBtn.transform.localPosition = new UnityEngine.Vector3(-150f, -240f, 0);
                break;
            default:
                break;
        }
    }

    public void OnClickGo()
    {
        ProtoMarket.C2866_MarketDropMoreForwardReqMessage request = new ProtoMarket.C2866_MarketDropMoreForwardReqMessage();
        // The request reuses the marketId from the detail message stored in OnStart.
        request.marketId = mMsg2865.baseItem.marketId;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(2866);
        msg.SetData(request);
        GameServerHelper.GetInstance().SendMessage(msg);

    }
}
