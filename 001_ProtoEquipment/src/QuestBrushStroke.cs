/*
 * Runs a full-screen scratch-and-trace minigame. OnPostWidgetAssemble keeps the named child
 * widgets. OnStart hides the other UI, loads a cover texture asynchronously, sizes a coverage grid
 * to the cover widget and starts a guide-arrow loop. While the left button is held, Update extends
 * a cloned LineRenderer and marks grid cells around the pointer, also filling gaps between frames.
 * On release, Achieve compares the marked share with a threshold; when it passes, it plays the
 * configured effect and reports the quest complete after a delay. Resetone destroys the drawn
 * lines and clears the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using Albenor.Commons.Bundles;
using ProtoCasualGames;
[RequireComponent(typeof(UITexture))]
public class QuestBrushStroke : ASteinUIBase
{
    #region

    /// <summary>
    /// Cover widget from "Cap"; its width and height in widget units, not its texture's pixel size,
    /// set the coverage grid dimensions.
    /// </summary>
    private UITexture mUITex;
    private GameObject m_DOne;
    private GameObject m_Fulfill;



    /// <summary>
    /// Update skips painting while this is null, so no cells are marked before the load callback
    /// has run.
    /// </summary>
    private Texture2D PreTex;     //原始图片
    private Texture2D MyTex;

    private Color[] s2;

    /// <summary>
    /// ChangePixelColorByCircle marks a square of 2*Radius cells per side, for example 60 by 60
    /// with the default of 30.
    /// </summary>
    public int Radius = 30;     //刷子半径，一次转换点的个数

    private Color Col = new Color(0f, 0f, 0f, 0f);

    private GameObject m_Guidance;
    /// <summary>
    /// The share of marked cells needed to win: with an 800 by 600 widget, 0.04 means at least
    /// 19200 marked cells.
    /// </summary>
    private float count = 0.04f; //判定比例

    private float num = 0;
    /// <summary>
    /// posA is this frame's grid position; posA1 is the last painted position and is reset to zero
    /// on each press.
    /// </summary>
    private Vector2 posA = Vector2.zero;
    Vector3 worldPos;
    Vector2 posA1 = Vector2.zero;
    Vector3 stwp;
    GameObject clone;
    LineRenderer line;
    /// <summary>
    /// Vertex count of the current line; it is reset on each press and grows by one for each
    /// accepted pointer sample.
    /// </summary>
    int i = 0;
    private GameObject obs;
    private int mGameId;
    private GameObject mLinePrant;
    private CausualGameInfo resp;

    private UILabel mexplain;
    private bool fromOrgan;
    private OrganGame organGame;
    /// <summary>
    /// Coverage grid indexed [x][y] in widget units, where a cell holds 1 once painted; it stays
    /// null until the cover has loaded.
    /// </summary>
    private byte[][] mArrays;
    private GameObject guideArrow;
    /// <summary>
    /// Index of the waypoint the arrow is moving to; SetGUI increments it before use, so starting
    /// from 0 the first tween runs from Gui[0] to Gui[1].
    /// </summary>
    private int guiindx;
    public override void OnStart(object param = null)
    {
        // param must be a CausualGameInfo, because its mDetail and mOrgan are read right away.
        resp = param as CausualGameInfo;
    

        CommonTools.ShowOrHideUI(false);
        GetComponent<UITexture>().enabled = false;
        mGameId =resp.mDetail.id;
        fromOrgan = resp.mDetail.fromOrgan;
        organGame = resp.mOrgan;
        //预读资源列表中的图片
       
        IAsyncResult<GameObject> mInitTask =BundleResources.GetResources().LoadAssetAsync<GameObject>(((SteinResType)1).ToString() + "/SmallGameszc" + 302);
                mInitTask.OnCallback(delegate(IAsyncResult<GameObject> r)
                { 

                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", new object[]{ "SmallGameszc" + resp.mDetail.scratchResId, r.Error });
                    return;
                }

                // Drops the loaded result if this UI was closed before the load finished.
                if(Module.GetOpennedUi(mUIIndex)==null)
                {
                    return;
                }
                                        

                mUITex.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
                mUITex.alpha = 0.01f;
                PreTex = mUITex.mainTexture as Texture2D;
                // One byte per widget unit: an 800 by 600 widget gives 800 columns of 600 cells,
                // matching the coordinates WorldPos2Pix returns.
                mArrays = new byte[mUITex.width][];
                for (int fa = 0; fa < mUITex.width; fa++)
                {
                    mArrays[fa] = new byte[mUITex.height];
                }


                CommonTools.ShowOrHideUI(false);
                });
        // Plays an opening effect on the effer widget; Achieve later replaces it with the
        // completion effect through the same proxy field.
        SetOverEffer("26007", m_DOne);
        mexplain.text = resp.mDetail.gestureCrossItem.name;
        SetGUI();

    }

    /// <summary>
    /// Moves the arrow one waypoint per second by rescheduling itself with Invoke; once guiindx
    /// reaches Gui.Length (6), it hides the arrow and stops.
    /// </summary>
    void SetGUI()
    {
        guiindx++;
        if(guiindx < Gui.Length)
        {
            TweenPosition TP = TweenPosition.Begin(guideArrow, 1.0f, Gui[guiindx]);
            TP.from = Gui[guiindx - 1];
            TP.to = Gui[guiindx];
            Invoke("SetGUI", 1.0f);
        }
        else
        {
            guideArrow.SetActive(false);
        }
    }
    /// <summary>
    /// Called for each assembled child. Stores the widgets this game uses by name and wires the
    /// Reset widget's click to Resetone; other names are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "Cap":
                mUITex = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "effer":
                m_DOne = widget.widgetGo;
                break;

            case "Line":
                obs = widget.widgetGo;
                break;
            case "LinePrant":
                mLinePrant = widget.widgetGo;
                break;
            case"Guidance":
                guideArrow = widget.widgetGo;
                break;
            case "explain":
                mexplain = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Reset":
                m_Fulfill = widget.widgetGo;
                // m_Fulfill keeps this reset widget; Achieve hides its parent once the game is
                // won.
                UIEventListener.Get(widget.widgetGo).onClick = Resetone;
                break;
        }
    }
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }


    void Update()//抬起时检测是否完成
    {

        // Input is handled only while fulfill is true, so nothing is drawn or checked after a win.
        if (fulfill == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clone = Instantiate(obs, obs.transform.position, this.transform.rotation);
                line = clone.GetComponent<LineRenderer>();
                // Raises the line's render queue 1000 above this panel's starting queue so it
                // draws over the panel's widgets.
                line.materials[0].renderQueue = GetComponent<UIPanel>().startingRenderQueue + 1000;
                clone.AddComponent<Son>();
                line.transform.parent = mLinePrant.transform;
                line.SetWidth(0.03f, 0.03f);    //设置宽度   
                posA1 = Vector2.zero;
                if (guideArrow != null)
                {
                    guideArrow.SetActive(false);
                }
                // With guiindx at 6, the pending SetGUI call hides the arrow instead of tweening
                // it again.
                guiindx=6;
                i = 0;
            }
            if (Input.GetMouseButton(0))  //鼠标左键按住不放
            {

                //获取鼠标所在位置的世界坐标
                worldPos = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);


                //得到LineRenderer实例化对象的坐标数为i
                if ( line != null && Mathf.Abs(worldPos.x) < 1.4f)
                {
                    if (Mathf.Abs(worldPos.y)<0.8f)
                    {
                        i++;
                        //设置Line Renderer顶点数，用于LineRenderer画线
                        line.positionCount = i;
                        //设置顶点位置
                        line.SetPosition(i - 1, worldPos);
                    }

                }

                if (mUITex != null && PreTex != null)
                {
                    posA = WorldPos2Pix(worldPos);
                    ChangePixelColorByCircle((int)posA.x, (int)posA.y, Radius);

                }
            }



            if (Input.GetMouseButtonUp(0)) //鼠标左键放开
            {
                Achieve();//抬起时检测是否完成
            }


            // Fills gaps when the pointer jumps between frames by stamping every 40 units from
            // posA toward posA1. For example, a 130-unit jump adds stamps at 40, 80 and 120 units.
            if (posA1 != posA && posA != Vector2.zero)
            {
                // The first sample after a press only records its position, so a new stroke is not
                // joined to the previous one.
                if (posA1 == Vector2.zero)
                {
                    posA1 = posA;
                    return;
                }

                float dis = Vector2.Distance(posA, posA1);
                int count = 40;
                for (int i = count; i < dis; i += count)
                {
                    Vector2 tp = Vector2.Lerp(posA, posA1, i / dis);
                    ChangePixelColorByCircle((int)tp.x, (int)tp.y, Radius);
                }
                posA1 = posA;
            }
        }

    }
   
 
    /// <summary>
    /// Shifts the widget-local point so the widget's bottom-left becomes the origin, giving
    /// widget-unit coordinates that index the coverage cells. Example: a widget 800 wide maps
    /// local x 0 to 400, whatever the texture size.
    /// </summary>
    Vector2 WorldPos2Pix(Vector3 worldPos)//世界坐标转像素坐标
    {
        Vector3 localpos = this.transform.InverseTransformPoint(worldPos);
        Vector2 imgpos = new Vector2(localpos.x + mUITex.width / 2, localpos.y + mUITex.height / 2);
        return imgpos;
    }


    /// <summary>
    /// Marks grid cells from x-Radius to x+Radius-1 and from y-Radius to y+Radius-1, using the
    /// Radius field. Cells outside the widget are skipped, so strokes near an edge mark partial
    /// squares. Only mArrays changes; the texture's pixels do not.
    /// </summary>
    private void  ChangePixelColorByCircle(int x ,int y,int radius)
    {
        for (int j = -Radius; j < Radius; j++)//计算与纹理y轴交叉的点
        {
            int yy = y + j;
            if (yy < 0 || yy >= mUITex.height) continue;
            for (int i = -Radius; i < Radius; i++)//根据y轴交叉的点计算与纹理x轴交叉的点
            {
                int xx = x + i;
                if (xx < 0 || xx >= mUITex.width) continue;
                mArrays[xx][yy] = 1;
            }
        }
    }

    /// <summary>
    /// Achieve sets this false once on a win, which stops Update's input handling and prevents a
    /// second completion.
    /// </summary>
    private bool fulfill = true;
    /// <summary>
    /// Waypoints the guide arrow tweens between, in order.
    /// </summary>
    private Vector3[] Gui = new Vector3[6]
        {
            new Vector3(-24,-94,0),
             new Vector3(-83,56,0),
             new Vector3(-106f,-156f,0f),
             new Vector3(178f,-91f,0f),
             new Vector3(20f,-226f,0f),
             new Vector3(3f,-185f,0f)
        };
    /// <summary>
    /// Counts the marked cells and divides by the widget area. Because num is a float, the division
    /// is fractional: 19200 of 480000 cells gives exactly 0.04, which passes.
    /// </summary>
    void Achieve()
    {

        if (fulfill == true)
        {
            num = 0;
            if (mArrays != null)
            {
                for (int ad = 0; ad < mArrays.Length; ad++)
                {
                    if (mArrays[ad] != null)
                    {
                        for (int df = 0; df < mArrays[ad].Length; df++)
                        {
                            if (mArrays[ad][df] == 1)
                            {
                                num++;
                            }
                        }
                    }
                }
            }
            if (mUITex != null && (num / (mUITex.width * mUITex.height)) >= count)
            {
                if (m_Fulfill != null)
                    m_Fulfill.transform.parent.gameObject.SetActive(false);
                fulfill = false;
                if (mLinePrant != null)
                    mLinePrant.SetActive(false);
                SetOverEffer(resp.mDetail.gestureCrossItem.effectId, m_DOne);
                StartCoroutine(Delayed());

            }
        }
    }

    /// <summary>
    /// Waits 1.8 s after the completion effect, enables the fade tween on the cover's parent, waits
    /// 1.2 s more, and then reports completion.
    /// </summary>
    IEnumerator Delayed()
    {
        yield return new WaitForSeconds(1.8f);
        mUITex.transform.parent.GetComponent<TweenAlpha>().enabled = true;
        yield return new WaitForSeconds(1.2f);
        CommonTools.SendCompleteQuest(mGameId,organGame,true,true);
    }

    private ParticleEffectProxy mRoleEffec4;
    private ParticleEffectProxy mRoleEffec5;
    /// <summary>
    /// Terminates any effect still held in mRoleEffec4 before creating a new proxy on effer, so
    /// this method keeps only one effect at a time; SetStarEffer does the same with mRoleEffec5.
    /// </summary>
    public void SetOverEffer(string tx, GameObject effer)
    {
      
     
        if (mRoleEffec4 != null)
        {
            mRoleEffec4.Terminate();
            mRoleEffec4 = null;
        }
            if (mRoleEffec4 == null)
        {
            mRoleEffec4 = new ParticleEffectProxy(effer);
        }
        mRoleEffec4.SetAttachToPanel(true);
        mRoleEffec4.SetScale(1f);
        mRoleEffec4.Play(tx, false);

    }
    public void SetStarEffer(string tx, GameObject effer)
    {
        if (mRoleEffec5 != null)
        {
            mRoleEffec5.Terminate();
            mRoleEffec5 = null;
        }
            if (mRoleEffec5 == null)
        {
            mRoleEffec5 = new ParticleEffectProxy(effer);

        }
        mRoleEffec5.SetAttachToPanel(true);
        mRoleEffec5.SetScale(1f);
        mRoleEffec5.Play(tx, false);
    
   
    }

   
    /// <summary>
    /// Broadcasts DestoryMe to this object and its children, reloads the cover and zeroes the grid.
    /// The grid keeps its size, and the clearing happens at once while the texture arrives later.
    /// </summary>
    void Resetone(GameObject obj)
    {
        BroadcastMessage("DestoryMe");
        IAsyncResult<GameObject> mInitTask = BundleResources.GetResources().LoadAssetAsync<GameObject>(((SteinResType)1).ToString() + "/SmallGameszc" + 302);
        mUITex.mainTexture = null;
        mInitTask.OnCallback(delegate (IAsyncResult<GameObject> r)
        {

            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", new object[] { "SmallGameszc" + resp.mDetail.scratchResId, r.Error });
                return;
            }

            if (Module.GetOpennedUi(mUIIndex) == null)
            {
                return;
            }


            mUITex.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
           mUITex.alpha = 0.01f;
        });
        for (int fa = 0; fa < mArrays.Length; fa++)
        {
            for (int dd = 0; dd < mArrays[fa].Length; dd++)
            {
                mArrays[fa][dd] = 0;
            }
        }

        num = 0;
    }

    #endregion
    


    public override void OnOpenBegin()
    {

    }


    public override void OnStop(object param = null)
    {
        // Puts back the cover texture captured when it loaded.
        mUITex.mainTexture = PreTex;
        
        if (MyTex != null) GameObject.DestroyImmediate(MyTex);
        MyTex = null;
        CommonTools.ShowOrHideUI(true);
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer { get { return "Main"; } }

   

    #region Logic

    public void OnClickClose()
    {
        SelfClose();
    }
    /// <summary>
    /// Sends message 1734 with this game's id and closes, without checking coverage.
    /// </summary>
    public void OnClickFulfill()
    {
        #region TEST
        C1734_CasualGamesCompleteReqMessage data = new C1734_CasualGamesCompleteReqMessage();
        data.id = mGameId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1734);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
        #endregion
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Restores the UI that OnStart hid.
        CommonTools.ShowOrHideUI(true);
    }
    #endregion

}
