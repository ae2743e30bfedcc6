/*
 * Draws one enemy card in the wanted list from an EnemyWantedItem. It shows the name, score and
 * career head, then starts an avatar load that replaces the head on success. It grays the card
 * when the enemy is offline, picks the title by wantedType, and runs a countdown. The enemy's
 * reward goods are turned into SccialWantedGoodsInfo entries for the inner grid. The send button
 * calls SendHunt: for an online enemy it sends hunt request 1221 with type 1, otherwise it shows
 * message 709.
 */
using System.Collections.Generic;
using Albenor.Commons;
using UnityEngine;
using ProtoBase;
using ProtoEnemy;
// 通缉令物品
public class SocialWantedItem : ASUIItemBase
{
    private ProtoEnemy.EnemyWantedItem m_pEnemyItem;
    private UISprite m_Icon;
    private UISprite m_Bg;
    private UISprite m_Head;
    private UISprite m_Tittle;
    private GameObject m_SendWanted;
    private UISprite m_SendSprie;
    private UILabel m_SendLabel;
    private UILabel m_Score;
    private UILabel m_Name;
    private UILabel m_Time;
    private UISprite m_SWanted;
    private GameObject m_OffLine;
    private ContainerWidget m_Container;
    private UILabel m_Label6;
    /// <summary>
    /// Reused across SetContentImpl calls and cleared at the start of each rebuild.
    /// </summary>
    List<SccialWantedGoodsInfo> m_pGoodList = new List<SccialWantedGoodsInfo>();
    private SteinTimer m_NextTimer;
    private AvatarComponent roleIcon;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Grid":
                m_Container = widget as ContainerWidget;
                // Reward cells are loaded from the friend module and get a SocialWantedGoodsItem
                // script, which reads the SccialWantedGoodsInfo values set below.
                var itemUI = SteinGeneralUtils.EnsureComponent<SocialWantedGoodsItem>(SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineFriend.MODULE_ID).LoadGameObject("SocialWantedRewardItem"));
                m_Container.SetPrefab(itemUI);
                break;
            case "OffLine":
                m_OffLine = widget.widgetGo;
                break;
            case "SWanted":
                m_SWanted = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score":
                m_Score = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SendSprite":
                m_SendSprie = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "SendWanted":
                m_SendWanted = widget.widgetGo;
                // The handler is bound once, but it reads m_pEnemyItem when clicked, so it always
                // acts on the enemy currently shown.
                UIEventListener.Get(m_SendWanted).onClick = SendHunt;
                m_SendLabel = widget.widgetGo.transform.Find("SendLabel").GetComponent<UILabel>();
                break;
            case "Tittle":
                m_Tittle = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Head":
                m_Head = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Bg":
                m_Bg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Label 6":
                m_Label6 = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// 通缉事件
    /// </summary>
    /// <param name="pObj"></param>
    private void SendHunt(GameObject pObj)
    {
        if (m_pEnemyItem.baseInfo.online)
        {
            var msg = new C1221_EnemyHuntReqMessage();
            Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1221);
            msg.enemyId = m_pEnemyItem.baseInfo.id;
            msg.type = 1;
            note.SetData<C1221_EnemyHuntReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(note);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(709));
        }
    }

    static Color s_pFontGrayColor = new Color(208f / 255, 201f / 255, 171f / 255);
    public override void SetContentImpl(object content)
    {
        m_pEnemyItem = content as EnemyWantedItem;
        m_Name.text = m_pEnemyItem.baseInfo.name;
        // The score is inserted into language string 191000 as a format argument.
        m_Score.text = string.Format(ManualLangCommon.GetString(191000), m_pEnemyItem.baseInfo.battleScore.ToString());
        CommonTools.SetCareerHead(m_Icon.transform.GetComponent<UIIcon>(), m_pEnemyItem.baseInfo.career, m_pEnemyItem.baseInfo.headIcon);
        // The plain head is shown first, so the card shows a head until the avatar callback
        // decides.
        m_Icon.gameObject.SetActive(true);
        // The avatar object is created from a resource only once per card and placed beside the
        // icon under the same parent; later contents reuse it.
        if (roleIcon == null)
        {
            GameObject headTempalte = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            roleIcon = NGUITools.AddChild(m_Icon.transform.parent.gameObject, headTempalte).GetComponent<AvatarComponent>();
        }

        if (roleIcon != null)
        {
            roleIcon.BreakCallBack();
        }

        // On success the avatar is shown, sized to the icon and drawn one depth above it, and the
        // icon is hidden. On failure the avatar is hidden and the icon is shown again.
        roleIcon.DateSet(m_pEnemyItem.baseInfo.id.ToString(), (isSuccess) =>
        {
            if (isSuccess)
            {
                roleIcon.gameObject.SetActive(true);
                m_Icon.gameObject.SetActive(false);

                roleIcon.SetSize(m_Icon.width, m_Icon.height).SetDepth(m_Icon.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);
                m_Icon.gameObject.SetActive(true);
            }
        });

        // Online clears the gray from all card sprites and uses a white score. Offline shows the
        // offline marker, grays them, and sets the score color to (159, 159, 159).
        if (m_pEnemyItem.baseInfo.online)
        {
            NGUITools.SetActive(m_OffLine, false);
            ColorUtils.GraySprite(m_Bg, false);
            ColorUtils.GraySprite(m_Icon, false);
            ColorUtils.GraySprite(m_Head, false);
            ColorUtils.GraySprite(m_SendSprie, false);
            ColorUtils.GraySprite(m_SWanted, false);
            ColorUtils.GraySprite(m_Tittle, false);
            ColorUtils.GraySprite(m_Score.transform.Find("Sprite").GetComponent<UISprite>(), false);
            m_Score.color = Color.white;
        }
        else
        {
            NGUITools.SetActive(m_OffLine, true);
            ColorUtils.GraySprite(m_Bg, true);
            ColorUtils.GraySprite(m_Icon, true);
            ColorUtils.GraySprite(m_Head, true);
            ColorUtils.GraySprite(m_SWanted, true);
            ColorUtils.GraySprite(m_Tittle, true);
            ColorUtils.GraySprite(m_SendSprie, true);
            ColorUtils.GraySprite(m_Score.transform.Find("Sprite").GetComponent<UISprite>(), true);
            m_Score.color = new Color32(159, 159, 159, 255);
        }

        // A wantedType of 1 uses the first title sprite and shows the SWanted marker; any other
        // value uses the second title and hides the marker.
        m_Tittle.spriteName = m_pEnemyItem.wantedType == 1 ? "ty-sjtj" : "ty-pttj";
        m_SWanted.gameObject.SetActive(m_pEnemyItem.wantedType == 1);
        // The timer is created only when first needed, when remainTime is above 0. Once created it
        // is restarted for every later content, including a remainTime of 0.
        if (m_NextTimer == null && m_pEnemyItem.remainTime > 0)
        {
            m_NextTimer = SteinTimer.GenerateCountDownTimer();
            m_NextTimer.OnSteinTimerEvent += HandleOnNextimerEvent;
        }
        if (m_NextTimer != null)
        {
            m_NextTimer.StartTimer(m_pEnemyItem.remainTime);
        }
        // The label is filled at once from remainTime; Tick events then refresh it from the
        // timer's LeftTime.
        m_Time.text = StringUtils.GetTimeStr(m_pEnemyItem.remainTime);

        List<ItemCell> list = CommonTools.GetItemCell(m_pEnemyItem.tokenGoods);
        m_pGoodList.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            SccialWantedGoodsInfo info = new SccialWantedGoodsInfo();
            info.m_pCell = list[i];
            // Each reward is grayed exactly when the enemy is offline, matching the card's own
            // graying.
            info.m_bGray = !m_pEnemyItem.baseInfo.online;
            m_pGoodList.Add(info);
        }
        if (m_pGoodList != null)
        {
            m_Container.SetContents(m_pGoodList.ToArray());
        }
    }

    private void HandleOnNextimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.Tick:
                // Only Tick is handled; other timer events leave the label as it is.
                m_Time.text = StringUtils.GetTimeStr(m_NextTimer.LeftTime);
                break;
        }
    }
}
