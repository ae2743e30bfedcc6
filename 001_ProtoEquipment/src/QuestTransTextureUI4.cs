/*
 * Runs a timed rotation puzzle: the player drags a picture that starts turned to 270 degrees until
 * it stands within five degrees of upright. OnStart reads the game detail, restarts the shared
 * countdown timer, loads the two pictures asynchronously and wires the drag handlers, which turn
 * the picture by the angle the pointer sweeps around it. Update checks the angle every frame. The
 * first time the angle is in range while islock is set, Update plays the success effects, clears
 * islock and starts TimeAnim, which reports completion and closes the window. If the countdown
 * ends first, HandleOnSteinTimerEvent opens the game-over window with the result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

using UnityEngine;
using Albenor.Commons;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;
using ProtoCasualGames;

/// <summary>
/// Name: QuestTransTextureUI4
/// Description: 转圈拖动
/// </summary>
public class QuestTransTextureUI4 : ASteinUIBase
{
    /// <summary>
    /// 游戏Id
    /// </summary>
    private int gameid;

    /// <summary>
    /// Copied from the game detail in OnStart and passed on to the game-over window.
    /// </summary>
    private bool fromOrgan;

    /// <summary>
    /// Passed to the game-over window, and told of success in TimeAnim when it is set.
    /// </summary>
    private OrganGame organGame;

    /// <summary>
    /// 是否每次都成功
    /// </summary>
    private bool alwaysSucc;

    /// <summary>
    /// 倒计时显示
    /// </summary>
    private UILabel mCountDownLbl;

    /// <summary>
    /// desc
    /// </summary>
    private UILabel mdesc;

    /// <summary>
    /// 实际图
    /// </summary>
    private UITexture mBgTexture;

    /// <summary>
    /// 旋转图
    /// </summary>
    private UITexture mRotateTexture;

    /// <summary>
    /// 当前正在进行旋转设置的物体
    /// </summary>
    private GameObject mDragObj = null;

    /// <summary>
    /// 倒计时器
    /// </summary>
    private SteinTimer mTimer = null;

    /// <summary>
    /// 开始旋转位置向量
    /// </summary>
    private Vector3 mStartRotateVec;

    /// <summary>
    /// 开始旋转位置
    /// </summary>
    private Vector3 mStartRotateRotate;

    /// <summary>
    /// 提示手
    /// </summary>
    private GameObject tipsArrow;

    /// <summary>
    ///背景特效时间
    /// </summary>
    private float mTime = 0;

    /// <summary>
    /// 特效数
    /// </summary>
    private GameEun gopen = GameEun.ONE;


    /// <summary>
    /// 背景特效
    /// </summary>
    private ParticleEffectProxy mPalyEffect;


    /// <summary>
    /// 文字特效
    /// </summary>
    private ParticleEffectProxy mPalyEffect1;

    /// <summary>
    /// 锁
    /// </summary>
    private bool islock = true;

    /// <summary>
    /// 文字
    /// </summary>
    private TweenAlpha mCloseTw;

    /// <summary>
    /// Anchor for the text effect: one effect is played on it at assembly and is replaced by
    /// another on success.
    /// </summary>
    private GameObject Tx;

    private GameObject mAccomplish;

    /// <summary>
    /// 父UI启动器
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {
        // Without a parameter, OnStart does nothing.
        if (param == null) {
            return;
        }


        gopen = GameEun.ONE;
        // A window solved before is reused, so each start takes drags again.
        islock = true;

        CausualGameInfo resp = param as CausualGameInfo;
        alwaysSucc = resp.mDetail.timeoutMeansSuccess;
        gameid = resp.mDetail.id;
        fromOrgan = resp.mDetail.fromOrgan;
        organGame = resp.mOrgan;
        mdesc.text =  resp.mDetail.matchPicItem.desc;

        // The timer is created only on the first start; the handler, removed on close, is added on
        // every start.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
        }
        mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
        mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;

        // A countdown of 0 means 60 seconds.
        mTimer.StartTimer(resp.mDetail.countdown == 0 ? 60 : resp.mDetail.countdown);

        // Two prefabs are loaded: topPic supplies the fixed picture and underPic supplies the one
        // that rotates.
        IAsyncResult<GameObject> res = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.UI.ToString() + "/SmallGameszc" + resp.mDetail.matchPicItem.topPic);

        res.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", "SmallGameszc" + resp.mDetail.matchPicItem.topPic, r.Error);
                return;
            }

            // Results that arrive after the window has closed are dropped.
            if (this.Module.GetOpennedUi(this.mUIIndex) == null)
            {
                return;
            }
             
            mBgTexture.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
        });

        IAsyncResult<GameObject> res1 = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.UI.ToString() + "/SmallGameszc" + resp.mDetail.matchPicItem.underPic);

        res1.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", "SmallGameszc" + resp.mDetail.matchPicItem.underPic, r.Error);
                return;
            }

            if (this.Module.GetOpennedUi(this.mUIIndex) == null)
            {
                return;
            }
            
            mRotateTexture.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
        });

        //旋转的物体位置向右
        mRotateTexture.transform.localRotation = Quaternion.Euler(Vector3.forward * 270);

        // 拖住旋转开始
        UIEventListener.Get(mRotateTexture.gameObject).onDragStart = delegate (GameObject o)
        {
            tipsArrow.SetActive(false);
            CombatAudioManager.GetInstance().Play(997);
            // Records the pointer's direction from the picture's center and the picture's current
            // angle. onDrag measures each turn from these.
            mStartRotateVec = (GetCurInputPos() - o.transform.localPosition).normalized;
            mStartRotateRotate = o.transform.localRotation.eulerAngles;
            mDragObj = o;
        };

        // 拖住旋转结束
        UIEventListener.Get(mRotateTexture.gameObject).onDragEnd = delegate (GameObject o)
        {
            if (mDragObj == o)
            {
                mDragObj = null;
            }
        };

        // 拖住旋转中
        UIEventListener.Get(mRotateTexture.gameObject).onDrag = delegate (GameObject o, Vector2 second)
        {
            if (mDragObj == o)
            {
                // After success, any further drag event releases the picture, so it no longer
                // turns.
                if (!islock) {
                    mDragObj=null;
                    return;
                }


                // The unsigned angle between the last and the current pointer directions is given
                // a sign by the z of their cross product, positive for counter-clockwise. For
                // example, from (1, 0) to (0, 1) the angle is 90 and the cross product's z is 1,
                // so the picture turns by +90 degrees.
                Vector3 curRotateVec = (GetCurInputPos() - o.transform.localPosition).normalized;
                float rotateDegree = Vector3.Angle(mStartRotateVec, curRotateVec);
                if (Vector3.Cross(mStartRotateVec, curRotateVec).z < 0)
                {
                    rotateDegree *= -1;
                }
                o.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, mStartRotateRotate.z + rotateDegree));
                // The current direction and angle become the new reference, so each event adds
                // only the turn since the previous event.
                mStartRotateVec = curRotateVec;
                mStartRotateRotate = o.transform.localRotation.eulerAngles;
            }
        };
    }

    /// <summary>
    /// 拖住带来的位置获取
    /// </summary>
    /// <returns>The curent input position.</returns>
    private Vector3 GetCurInputPos()
    {
        // The pointer position comes from the mouse while its left button is held, otherwise from
        // the touch with UICamera's current id. It is then shifted so the screen center is the
        // origin: on a 1920 by 1080 screen, a pointer at (960, 540) gives (0, 0).
        Vector3 inputPos;
        if (Input.GetMouseButton(0))
        {
            inputPos = Input.mousePosition;
        }
        else if (UICamera.currentTouchID >= 0 && Array.Exists(Input.touches, t => t.fingerId == UICamera.currentTouchID))
        {
            // The touch id is a finger id, so the touch with that finger id is read. With no such
            // touch the position falls back to (0, 0).
            inputPos = Array.Find(Input.touches, t => t.fingerId == UICamera.currentTouchID).position;
        }
        else
        {
            inputPos = Vector3.zero;
        }
        inputPos.x -= Screen.width / 2;
        inputPos.y -= Screen.height / 2;
        return inputPos;
    }


    /// <summary>
    /// Ticks show the remaining whole seconds through format string 392. When the countdown ends,
    /// the game-over window is opened with a result that depends on alwaysSucc.
    /// </summary>
    private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Ticking)
        {
            mCountDownLbl.text =  string.Format(ManualLangCommon.GetString(392), (int)paramArray[0]);
        }
        else if (eventType == SteinTimerEvent.Finished)
        {
            QuestGameOverStr questGameOverStr = new QuestGameOverStr();
            questGameOverStr.questId = gameid;
            questGameOverStr.fromOrgan = fromOrgan;
            questGameOverStr.organGame = organGame;
            // With alwaysSucc set, the first title string, finish state 1 and tip string 68007 are
            // used. Otherwise the finish state is 0 and the tip is chosen from it.
            questGameOverStr.titleInfo = ManualLangCommon.GetString(alwaysSucc ? 68000 : 68001);
            questGameOverStr.finishState = alwaysSucc ? 1 : 0;
            if (alwaysSucc)
            {
                questGameOverStr.tipsInfo = ManualLangCommon.GetString(68007);
            }
            else
            {
                questGameOverStr.tipsInfo = ManualLangCommon.GetString(questGameOverStr.finishState == 1 ? 68002 : 68003);
            }
            this.Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, questGameOverStr);
        }
    }

    /// <summary>
    /// 并发关闭点击
    /// </summary>
    public void CloseBtnOnClick()
    {
        this.SelfClose();
    }

    /// <summary>
    /// Reports completion with the stored game id and closes the window, using the same request
    /// that TimeAnim sends.
    /// </summary>
    private void SendCompleteQuest()
    {
        //发送完成请求
        C1734_CasualGamesCompleteReqMessage casualGames = new C1734_CasualGamesCompleteReqMessage();
        casualGames.id = gameid;
        Notification msg = GameServerHelper.GetInstance().GetMessage(1734);
        msg.SetData<C1734_CasualGamesCompleteReqMessage>(casualGames);
        GameServerHelper.GetInstance().SendMessage(msg);

        this.SelfClose();
    }

    private void CheckComplete()
    {
    }

    private void Update()
    {
        // eulerAngles.z is reported between 0 and 360, so the first and last ranges accept any
        // angle within 5 degrees of upright. Starting from 270, a turn of +90 or -270 reaches 0.
        if (mRotateTexture.transform.localRotation.eulerAngles.z >= 0f && mRotateTexture.transform.localRotation.eulerAngles.z <= 5f ||
            mRotateTexture.transform.localRotation.eulerAngles.z >= -355f && mRotateTexture.transform.localRotation.eulerAngles.z <= 0f ||
            mRotateTexture.transform.localRotation.eulerAngles.z >= 355f && mRotateTexture.transform.localRotation.eulerAngles.z <= 360)
        {
            // islock makes the success steps run once per start, and OnStart sets it again.
            if (islock)
            {
                if (mPalyEffect1 != null)
                {
                    // The assembly-time text effect is stopped before the success text effect
                    // replaces it.
                    mPalyEffect1.Terminate();
                    mPalyEffect1 = null;
                }

                mPalyEffect1 = new ParticleEffectProxy(Tx);
                mPalyEffect1.SetAttachToPanel(true);
                mPalyEffect1.SetScale(1);
                mPalyEffect1.Play(((int)EffectEnum.claim2_small_game_text).ToString(), false);


                SetEffect();
                // TimeAnim reports completion at once and closes the window 1.5 seconds later.
                StartCoroutine(TimeAnim());
                islock = false;
            }
        }
    }

    private IEnumerator TimeAnim()
    {
        //发送完成请求
        C1734_CasualGamesCompleteReqMessage casualGames = new C1734_CasualGamesCompleteReqMessage();
        casualGames.id = gameid;
        Notification msg = GameServerHelper.GetInstance().GetMessage(1734);
        msg.SetData<C1734_CasualGamesCompleteReqMessage>(casualGames);
        GameServerHelper.GetInstance().SendMessage(msg);

        // The organ game, when present, is told that the game was won.
        if(organGame != null)
        {
            organGame.OnGameOverInvoke(true);
        }

        // After 1.5 seconds the close tween is enabled and the window is closed.
        yield return new WaitForSeconds(1.5f);
        mCloseTw.enabled = true;
        this.SelfClose();
    }




    /// <summary>
    /// 显示时.通知子类实现.事件
    /// </summary>
    public override void OnOpenBegin()
    {
        
    }

    private void SetEffect()
    {
        // Any earlier background effect is stopped before a new one is attached to the fixed
        // picture, so repeated calls do not stack effects.
        if (mPalyEffect != null)
        {
            mPalyEffect.Terminate();
            mPalyEffect = null;
        }

        mPalyEffect = new ParticleEffectProxy(mBgTexture.gameObject);
        mPalyEffect.SetAttachToPanel(true);
        mPalyEffect.SetScale(1);
        mPalyEffect.Play(((int)EffectEnum.claim2_small_game_effect).ToString(), false);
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
    /// 组装一个具体窗口部件逻辑.当一个窗口部件被发现的时候（这里有对TransformPath 的强依赖,自定义的热情不要轻易修改这个地方，UI界面的GameObject层级）
    /// </summary>
    /// <param name="widget">Widget.</param>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        //调用 基类
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "BgTx":
                mBgTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "RotateTx":
                mRotateTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Label":
                mCountDownLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "desc":
                mdesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Close":
                mCloseTw = widget.widgetGo.GetComponent<TweenAlpha>();
                // The close tween stays off until TimeAnim enables it.
                mCloseTw.enabled = false;
                break;
            case "Accomplish":
                mAccomplish = widget.widgetGo;
                break;
            case "Tx":
                Tx = widget.widgetGo;

                // A text effect plays on Tx from assembly, and Update replaces it with the success
                // text effect.
                mPalyEffect1 = new ParticleEffectProxy(Tx);
                mPalyEffect1.SetAttachToPanel(true);
                mPalyEffect1.SetScale(1);
                mPalyEffect1.Play(((int)EffectEnum.claim2_small_game_text2).ToString(), false);
                break;
            case "TipsArrow":
                tipsArrow = widget.widgetGo;
                // The hint arrow is shown at assembly and hidden on the first drag.
                tipsArrow.SetActive(true);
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
        base.OnStop(param);
    }

    /// <summary>
    /// 当窗口关闭完成后执行：比如用于请求其他界面的打开
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Removing the handler keeps the timer's events from reaching a closed window, and OnStart
        // adds it again.
        mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
    }
}
