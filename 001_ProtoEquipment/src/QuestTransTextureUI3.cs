/*
 * Runs a drag-to-place puzzle in which numbered pieces are dragged onto matching slots laid out
 * from the game detail passed in at start. OnPostWidgetAssemble caches the widgets by name first.
 * OnStart then lays out the slots, the finished picture and the pieces, loads the hint picture
 * asynchronously and wires each piece's drag handlers. The handlers share mDragObj and the two
 * position lists built in OnStart. A piece dropped near its slot locks in place, and when
 * CheckComplete finds no piece left to drag, the finished view is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;

/// <summary>
/// Name: QuestTransTextureUI3
/// Description: 数字拖动排序
/// </summary>
public class QuestTransTextureUI3 : ASteinUIBase
{
    /// <summary>
    /// 底图
    /// </summary>
    private UIWidget mPreObj;

    /// <summary>
    /// 提示数字
    /// </summary>
    private GameObject mSelections;

    /// <summary>
    /// 提示Box区
    /// </summary>
    private GameObject mTargets;

    /// <summary>
    /// 提示json图
    /// </summary>
    private UITexture mTexture;

    /// <summary>
    /// 完成图
    /// </summary>
    private UITexture mTexture1;

    /// <summary>
    /// 完成fram区
    /// </summary>
    private UISprite mDisplayBg;

    /// <summary>
    /// 完成区
    /// </summary>
    private UIPanel mDisplay;

    /// <summary>
    /// Its TweenAlpha's finish callback, set during assembly, shows the close button.
    /// </summary>
    private UISprite mDisplay4;

    /// <summary>
    /// close
    /// </summary>
    private GameObject mClose;

    /// <summary>
    /// 提示手
    /// </summary>
    private GameObject mGuide;

    /// <summary>
    /// 当前拖动的物体
    /// </summary>
    private GameObject mDragObj = null;

    /// <summary>
    /// 游戏ID
    /// </summary>
    private int mGameId = 0;

    /// <summary>
    /// 父UI启动器
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {

        // OnStart expects a CausualGameInfo: the cast yields null for anything else, and reading
        // mDetail then throws.
        CausualGameInfo resp = param as CausualGameInfo;

        mGameId = resp.mDetail.id;

        // The prefab path is the UI resource type, then "/SmallGameszc", then the item's resId.
        // The texture is applied in the callback, apart from the layout below.
        IAsyncResult<GameObject> res = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.UI.ToString() + "/SmallGameszc" + resp.mDetail.movePicItem.resId);

        res.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", "SmallGameszc" + resp.mDetail.movePicItem.resId, r.Error);
                return;
            }

            // If the window was closed before the load finished, the result is dropped so the
            // widgets of a closed window are not touched.
            if (this.Module.GetOpennedUi(this.mUIIndex) == null) {
                return;
            }
            // Takes the first UITexture in the prefab, inactive ones included, and shares its
            // texture between the hint image and the finished picture.
            mTexture1.mainTexture = mTexture.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
        });


        // Hold the pieces' start positions and the slot positions, both in child order. The drag
        // handlers look these up by parsing a piece's name, so piece names must be the indices 0
        // to N-1 of their matching slots.
        List<Vector3> pSelectionOriVec = new List<Vector3>();
        List<Vector3> pTargetOriVec = new List<Vector3>();
        int index = 0;
        // Slots are taken in child order. The first N, N being the item count, are shown, given
        // the item's sprite and placed at its x and y, and the rest are hidden. For example, with
        // 3 items and 5 children, children 0 to 2 are used and 3 and 4 are hidden.
        foreach (Transform tranTarget in mTargets.transform)
        {
            if (index < resp.mDetail.movePicItem.items.Count)
            {
                tranTarget.gameObject.SetActive(true);
            }
            else
            {
                tranTarget.gameObject.SetActive(false);
                continue;
            }

            tranTarget.GetComponent<UISprite>().spriteName = resp.mDetail.movePicItem.items[index].resId;
            tranTarget.localPosition = new Vector3(resp.mDetail.movePicItem.items[index].x, resp.mDetail.movePicItem.items[index].y, 0);
            
            pTargetOriVec.Add(tranTarget.localPosition);
            index++;
        }


        index = 0;
        // The finished picture's children get the same sprites and positions, so it shows each
        // piece in its slot.
        foreach (Transform tranTarget in mTexture1.transform)
        {
            if (index < resp.mDetail.movePicItem.items.Count)
            {
                tranTarget.gameObject.SetActive(true);
            }
            else
            {
                tranTarget.gameObject.SetActive(false);
                continue;
            }
            tranTarget.GetComponent<UISprite>().spriteName = resp.mDetail.movePicItem.items[index].resId;
            tranTarget.localPosition = new Vector3(resp.mDetail.movePicItem.items[index].x, resp.mDetail.movePicItem.items[index].y, 0);

            index++;
        }



        index = 0;
        // Only shown pieces record a start position, so pSelectionOriVec holds N entries in the
        // same order as the slots.
        foreach (Transform tranNum in mSelections.transform)
        {

            if (index < resp.mDetail.movePicItem.items.Count)
            {
                tranNum.gameObject.SetActive(true);
            }
            else
            {
                tranNum.gameObject.SetActive(false);
                continue;
            }

            tranNum.GetComponent<UISprite>().spriteName = resp.mDetail.movePicItem.items[index].resId;
            index++;
            pSelectionOriVec.Add(tranNum.localPosition);

            // Starting a new drag hides the hint hand and sends any other piece still marked as
            // dragged back to its start, so only one piece moves at a time.
            UIEventListener.Get(tranNum.gameObject).onDragStart = delegate (GameObject go)
            {
                mGuide.SetActive(false);
                if (mDragObj != null && mDragObj != go)
                {
                    mDragObj.transform.localPosition = pSelectionOriVec[int.Parse(mDragObj.name)];
                }
                mDragObj = go;
            };

            // 拖住數字結束
            UIEventListener.Get(tranNum.gameObject).onDragEnd = delegate (GameObject go)
            {
                if (mDragObj == go)
                {
                    // The piece position plus the container's offset is compared with the slot
                    // position. For example, with the container at (-300, 0), a piece dropped at
                    // (400, 100) gives (100, 100). A slot at (100, 40) is 60 away, under 150, so
                    // the piece is set to (100, 40) minus (-300, 0), which is (400, 40).
                    if (Vector3.Distance(go.transform.localPosition + mSelections.transform.localPosition, pTargetOriVec[int.Parse(mDragObj.name)]) < 150)
                    {
                        go.transform.localPosition = pTargetOriVec[int.Parse(mDragObj.name)] - mSelections.transform.localPosition;
                        // Disabling the collider locks the piece in place, and it is also what
                        // CheckComplete counts.
                        go.GetComponent<BoxCollider>().enabled = false;
                        if (CheckComplete())
                        {
                            mDisplay.gameObject.SetActive(true);
                            
                            // Fades the base picture to almost transparent over 0.3 seconds.
                            TweenAlpha.Begin(mPreObj.gameObject, 0.3f, 0.01f);
                            mTexture.gameObject.SetActive(false);
                            mClose.SetActive(true);
                        }
                    }
                    else
                    {
                        // A drop that misses returns the piece to where it started.
                        mDragObj.transform.localPosition = pSelectionOriVec[int.Parse(mDragObj.name)];
                    }

                  mDragObj = null;
                }
            };

            UIEventListener.Get(tranNum.gameObject).onDrag = delegate (GameObject go, Vector2 second)
            {
                if (mDragObj == go)
                {
                    // Moves the piece by the drag delta, but only while it is the one recorded at
                    // drag start.
                    go.transform.localPosition += new Vector3(second.x, second.y);
                }
            };
        }
    }

    /// <summary>
    /// 完成检查
    /// </summary>
    /// <returns></returns>
    private bool CheckComplete()
    {
        // Colliders on hidden objects are not returned here, so only the N shown pieces count. The
        // result is true only when every returned collider is disabled, and also when none are
        // found.
        BoxCollider[] colliders = mSelections.GetComponentsInChildren<BoxCollider>();
        bool re = true;
        for (int i = 0; i < colliders.Length; i++)
        {
            if (colliders[i].enabled)
            {
                re = false;
                break;
            }
        }

        return re;
    }
 

    /// <summary>
    /// 显示时.通知子类实现.事件
    /// </summary>
    public override void OnOpenBegin()
    {
 
    }

    /// <summary>
    /// 打开完成.通知子类实现
    /// 使用倾向：1.在这里做一些Window附着面板动作之后才做的事情.例如动画显示面板.动态创建子物体等
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// 响应全屏标识（该标识不能用代码随便更改，只能做固定配置）.是否全屏显示.
    /// UI加载方式导致.对于非全屏窗口.重叠情况.会全部关闭.只打开最topest的
    /// 如果非全屏窗口之间互相需要情况下.得改加载机制
    /// 使用倾向：看需求.目前全屏实现.有需要请策划同学提出.以免之后改动影响
    ///  比如 公告窗口.有可能需要持续显示而又不是全屏
    /// </summary>
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// 组装一个具体窗口部件逻辑.当一个窗口部件被发现的时候（这里有对TransformPath 的强依赖,自定义的热情不要轻易修改这个地方，UI界面的GameObject层级）
    /// </summary>
    /// <param name="widget">Widget.</param>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {  
        //调用 基类
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Pre":
                mPreObj = widget.widgetGo.GetComponent<UIWidget>();
                break;
            case "Selection":
                mSelections = widget.widgetGo;
                break;
            case "Texture":
                mTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Target":
                mTargets = widget.widgetGo;
                break;
            case "Display":
                mDisplay = widget.widgetGo.GetComponent<UIPanel>();
                // The display stays hidden until CheckComplete succeeds. Its completion effect is
                // attached here at assembly, while the panel is still hidden.
                mDisplay.gameObject.SetActive(false);
                ParticleEffectProxy displayEffect = new ParticleEffectProxy(mDisplay.gameObject);
                displayEffect.SetAttachToPanel(true);
                displayEffect.SetScale(1);
                displayEffect.Play(((int)EffectEnum.transsucess).ToString(), false);
                break;
            case "Texture1":
                mTexture1 = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "DisplayBg":
                mDisplayBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Display4":
                mDisplay4 = widget.widgetGo.GetComponent<UISprite>();
                mDisplay4.transform.GetComponent<TweenAlpha>().
                    SetOnFinished(
                        new EventDelegate.Callback(
                            () =>
                            {
                                this.mClose.SetActive(true);
                            }));
                break;
            case "Close":
                mClose = widget.widgetGo;
                UIEventListener.Get(mClose).onClick = delegate (GameObject go)
                {
                    this.SelfClose();
                };
                break;
            case "Guide":
                mGuide = widget.widgetGo;
                break;
        }
    }



    /// <summary>
    /// 组装Win所有部件
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// 挂载层，弱重构考虑，希望子类自己复写这个实现.缺省的为frost层
    /// </summary>
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    /// <summary>
    /// 使用场景.根据实际场景.方便管理窗口.加载和释放. 子类复写具体实现
    /// </summary>
    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// 关闭启动器.子类在这里处理数据清除
    /// </summary>
    public override void OnStop(object param = null)
    {
    }

    /// <summary>
    /// 当窗口关闭完成后执行：比如用于请求其他界面的打开
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // The completion request is sent each time the window finishes closing, with the game id
        // stored in OnStart.
        ProtoCasualGames.C1734_CasualGamesCompleteReqMessage casualGames = new ProtoCasualGames.C1734_CasualGamesCompleteReqMessage();
        casualGames.id = mGameId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(1734);
        msg.SetData<ProtoCasualGames.C1734_CasualGamesCompleteReqMessage>(casualGames);
        GameServerHelper.GetInstance().SendMessage(msg);

        SelfClose();
    }
}
