/*
 * Runs a scratch-card mini-game. OnStart copies the "Cap" texture into a writable ARGB32 texture
 * with a per-pixel byte grid, and asynchronously loads a prefab that supplies the hidden "Coent"
 * image. Each frame the left button is held, Update maps the pointer to texture pixels, clears a
 * circle there, and fills the gap from the previous point with circles every 40 pixels. Once the
 * cleared share reaches count, ChangePixelColorByCircle fades the cover, plays an effect and
 * schedules PlayRight, which reports completion after one more second. If the countdown ends
 * first, the game-over panel opens with a failure result; OnStop restores the original texture and
 * destroys the copy.
 */
using UnityEngine;
using System.Collections;
using ProtoBuf;
using Albenor.Commons.Network;
using ProtoCasualGames;
using Albenor.Commons.Bundles;

[RequireComponent(typeof(UITexture))]
public class QuestScratchTicket : ASteinUIBase
{
    /// <summary>
    /// Half-width in texture pixels of the square scanned around each stroke point; Update also
    /// passes it as the circle radius.
    /// </summary>
    public int Radius = 40;//擦除范围
    private Color Col = new Color(0f, 0f, 0f, 0f);
    private UITexture mUITex;
    private UILabel m_DOne;
    private GameObject m_Fulfill;
    private Texture2D PreTex;
    private Texture2D MyTex;
    private Color[] s2;
    private GameObject m_Guidance;
    private UITexture m_Coent;
    float num;
    /// <summary>
    /// Fraction of all texture pixels that must be cleared to win; on a 200×100 texture, 0.5 means
    /// 10,000 pixels.
    /// </summary>
    float count = 0.5f;//擦除注册值
    private GameObject mBody;
    private GameObject mCloseFulltBtn;
    /// <summary>
    /// Indexed [x][y]. A 1 marks a pixel already cleared, so scratching the same spot again does
    /// not count it twice.
    /// </summary>
    private byte[][] mArrays;
    int mCleanArrayNum;
    private float time = 0;
    Vector2 posA;
    Vector3 worldPos = new Vector3();
    Vector2 posB;
    Vector3 worldPos1 = new Vector3();
    private ParticleEffectProxy mRoleEffec4;
   private void ChangePixelColorByCircle(int x, int y, int radius, Color col)
    {
        int height = MyTex.height;
        int width = MyTex.width;
        int radiusSq = radius * radius;
        // Scans from -Radius to Radius-1 on each axis around (x, y), skips rows and columns
        // outside the texture, and keeps only points within radius. Near the corner (10, 10), only
        // px and py from 0 up are visited.
        for (int j = -Radius; j < Radius; j++)
        {
            int py = y + j;
            if (py >= 0 && py < height)
            {
                for (int i = -Radius; i < Radius; i++)
                {
                    int px = x + i;
                    if (px >= 0 && px < width)
                    {
                        if (new Vector2((float)(px - x), (float)(py - y)).sqrMagnitude <= (float)radiusSq)
                        {
                            if (mArrays[px][py] != 1)
                            {
                                mCleanArrayNum++;
                                mArrays[px][py] = 1;
                                MyTex.SetPixel(px, py, Col);
                            }
                        }
                    }
                }
            }
        }
        // Uploads all of this call's SetPixel changes in one Apply.
        MyTex.Apply();
        // The share is taken over the whole texture. For example, 10,000 cleared pixels out of
        // 20,000 gives 0.5, which meets a count of 0.5.
        if ((float)mCleanArrayNum / (float)(width * height) >= count)
        {

            m_DOne.text = ManualLangCommon.GetString(1000722);
            mUITex.GetComponent<TweenAlpha>().enabled = true;

            m_DOne.text = string.Empty;
            // setgg makes the win steps run once; clearing it also stops the countdown check in
            // Update and the interpolated strokes.
            if (setgg)
            {
                ReqRequestData(mRoleEffec4,m_Coent.gameObject, "26019");
                setgg = false;
                mBody.SetActive(false);
                mCloseFulltBtn.SetActive(true);
                // PlayRight runs after four seconds unless the close button cancels this invoke
                // and calls it at once.
                Invoke("PlayRight", 4f);
            }
        }
    }
    /// <summary>
    /// Maps a world point to texture pixels: the local point is shifted by half the widget size so
    /// the origin is the lower-left corner, then divided by the widget-to-texture scale. With a
    /// widget 400 wide over a texture 200 wide, local x 0 becomes 200, then pixel 100.
    /// </summary>
    Vector2 WorldPos2Pix(Vector3 worldPos)
    {
        Vector3 pos = transform.InverseTransformPoint(worldPos); // 世界坐标  
        Vector2 posB1 = new Vector2(pos.x + mUITex.width / 2, pos.y + mUITex.height / 2); // 本地坐标  
        float xScal = (float)mUITex.width / (float)MyTex.width;
        float yScal = (float)mUITex.height / (float)MyTex.height;
        return new Vector2(posB1.x / xScal, posB1.y / yScal);
    }
   public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    bool setgg = true;

    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            worldPos1 = worldPos;
            worldPos = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
            m_Guidance.SetActive(false);
            posA = WorldPos2Pix(worldPos);
            // On the frame the button goes down, posB is reset to the current point, so no line is
            // drawn from where the last stroke ended.
            if (Input.GetMouseButtonDown(0))
                posB = posA;
            ChangePixelColorByCircle((int)posA.x, (int)posA.y, Radius, Col);
        }
        // When the pointer has moved, circles are stamped every 40 pixels from posA toward posB. A
        // distance of 100 stamps at i = 40 and 80, that is 0.4 and 0.8 of the way.
        if (posB != posA && posA != Vector2.zero)
        {
            // A zero posB means there is no previous point yet. The current point is stored and
            // the rest of this frame is skipped, including the time increment.
            if (posB == Vector2.zero)
            {
                posB = posA;
                return;
            }
            float distance = Vector2.Distance(posA, posB);
            int b = 40;
            for (int i = b; i < distance; i += b)
            {
                Vector2 piontd = Vector2.Lerp(posA, posB, i / distance);
               
                if (setgg)
                {
                    ChangePixelColorByCircle((int)piontd.x, (int)piontd.y, Radius, Col);
                }
            }
            posB = posA;

        }
        // Time runs every frame whether or not the player is scratching.
        time += Time.deltaTime;
        if (setgg)
        {
            // Once the countdown is reached, setgg is cleared so this branch runs only once, and
            // the game-over panel opens with finishState 0.
            if (time >=resp.mDetail.countdown)
            {
                m_DOne.text = ManualLangCommon.GetString(1000723);
                if (setgg)
                {
                    setgg = false;
                }
                QuestGameOverStr over = new QuestGameOverStr();
                over.questId = mGameId;
                over.titleInfo = ManualLangCommon.GetString(1000723);
                over.tipsInfo = ManualLangCommon.GetString(68003);
                over.finishState = 0;
                Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, over);
            }
            else
            {
                // Shows whole seconds left: a countdown of 30 with time 12.6 shows 30 - 12 = 18.
                m_DOne.text = ManualLangCommon.GetString(52109) + (resp.mDetail.countdown - (int)time).ToString();
            }
        }
    }
    /// <summary>
    /// Terminates any effect held in mRoleEffec4 first, then plays effect tx on EffectObj when the
    /// passed proxy is null.
    /// </summary>
    public void ReqRequestData(ParticleEffectProxy effectProxy,GameObject EffectObj,string tx)
    {
        if (mRoleEffec4 != null)
        {
            mRoleEffec4.Terminate();
            mRoleEffec4 = null;
        }
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1f);
            effectProxy.Play(""+tx, false);
        }
    }

    CausualGameInfo resp;
    private int mGameId;
    public override void OnStart(object param = null)
    {
        resp = param as CausualGameInfo;
        mGameId = resp.mDetail.id;
        // The prefab path joins the Ui resource type with "SmallGameszc" and scratchResId, so id 2
        // loads ".../SmallGameszc2".
        IAsyncResult<GameObject> result = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Ui.ToString() + "/SmallGameszc" + resp.mDetail.scratchResId);
            result.OnCallback((r) =>
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", "SmallGameszc" + resp.mDetail.scratchResId, r.Error);
                    return;
                }
                // The callback can arrive after the panel has closed, so the panel is checked to
                // be still open before m_Coent is written.
                if (Module.GetOpennedUi(mUIIndex) == null)
                {
                    return;
                }
                m_Coent.mainTexture = r.Result.GetComponentInChildren<UITexture>(true).mainTexture;
            });
        // The pixels are copied into a new texture, and only the copy is changed, so the original
        // texture object is left as it was. GetPixels needs the source texture to be readable.
        PreTex = mUITex.mainTexture as Texture2D;
        MyTex = new Texture2D(PreTex.width, PreTex.height, TextureFormat.ARGB32, false);
        MyTex.SetPixels(PreTex.GetPixels());
        MyTex.Apply();
        mUITex.mainTexture = MyTex;
        // One byte per pixel, sized to the copied texture, with every entry starting at 0 (not yet
        // cleared).
        mArrays = new byte[MyTex.width][];
        for (int i = 0; i < MyTex.width; i++)
        {
            mArrays[i] = new byte[MyTex.height];
        }
        mCleanArrayNum = 0;

        // This object's required UITexture is switched off; drawing happens through the "Cap"
        // widget's texture instead.
        if (gameObject.GetComponent<UITexture>().enabled == true)
            gameObject.GetComponent<UITexture>().enabled = false;

        fromOrgan = resp.mDetail.fromOrgan;
        organGame = resp.mOrgan;
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnOpenBegin()
    {

    }
    public override void OnStop(object param = null)
    {
        // The original texture is put back before the copy is destroyed, so the widget never
        // points at a destroyed texture.
        mUITex.mainTexture = PreTex;
        if (MyTex != null)
        {
            GameObject.DestroyImmediate(MyTex);
        }
        MyTex = null;
        CommonTools.ShowOrHideUI(true);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Cap":
                mUITex = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Done":
                m_DOne = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Coent":
                m_Coent = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "Guidance":
                m_Guidance = widget.widgetGo;
                break;
            case "Fulfill":
                m_Fulfill = widget.widgetGo;
                m_Fulfill.SetActive(false);
                break;
            case "Body":
                mBody = widget.widgetGo;
                break;
            case "CloseFulltBtn":
                mCloseFulltBtn = widget.widgetGo;
                // Cancels the pending four-second PlayRight before calling it, so it does not also
                // run later from the invoke.
                UIEventListener.Get(mCloseFulltBtn).onClick = go =>
                {
                    CancelInvoke("PlayRight");
                    PlayRight();
                };
                break;
        }
    }
    public void PlayRight()
    {
        if(resp.mDetail.closeEndUI)
        {
            StartCoroutine(TimeAnim());
        }else
        {
            StartCoroutine(TimeAnim());
        }
       
    }
    bool fromOrgan = false;
    OrganGame organGame = null;
    /// <summary>
    /// Waits one second, then reports completion through CommonTools.SendCompleteQuest with the
    /// game id and organGame.
    /// </summary>
    IEnumerator TimeAnim()
    {
        yield return new WaitForSeconds(1f);
        CommonTools.SendCompleteQuest(mGameId,organGame,true,true);
    }
    IEnumerator TimeAnim1()
    {
        yield return new WaitForSeconds(1f);

        QuestGameOverStr over = new QuestGameOverStr();
        over.questId = mGameId;
        over.fromOrgan = fromOrgan;
        over.organGame = organGame;
        over.titleInfo = ManualLangCommon.GetString(68000);
        over.tipsInfo = ManualLangCommon.GetString(68002);
        over.finishState = 1;
        Module.OpenUI(XBModuleDefine.DefineQuestSmallGames.UI_GameOver, over);
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public void OnClickClose()
    {
        SelfClose();
    }
    public void OnClickFulfill()
    {
        C1734_CasualGamesCompleteReqMessage reqMessage = new C1734_CasualGamesCompleteReqMessage();
        reqMessage.id = mGameId;
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage((short)1734);
        msg.SetData<C1734_CasualGamesCompleteReqMessage>(reqMessage);
        GameServerHelper.GetInstance().SendMessage(msg);
        SelfClose();
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
}
