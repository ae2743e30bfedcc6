/*
 * One row of the enemy list: SetContentImpl fills name, level, score, career icon and head from an
 * EnemyBaseItem, and the row keeps its red-point marker in step with SocialEnemyHintSystem, whose
 * change event it follows between OnAdd and OnRemove. Both the arrow and the wanted buttons raise
 * item event 0, which the owning list uses to select this enemy, and clear this enemy's red point.
 * The arrow then stores the enemy and a position beside the row in PlayerOperationInfo and calls
 * the role head module, while the wanted button sends a hunt request to the server.
 */
using ProtoEnemy;
using Albenor.Commons.Network;
using UnityEngine;

public class SocialEnemyItem : ASUIItemBase
{
    UILabel m_Name;
    UISprite m_Carear;
    UILabel m_Score;
    UIIcon m_Icon;
    UILabel m_Level;
    UIToggle m_ArrowToggle;
    GameObject m_Point;
    public EnemyBaseItem m_pEnemyItem;
    GameObject photoPrefab;
    AvatarComponent photoTexture;
    public override void OnAdd()
    {
        base.OnAdd();
        SocialEnemyHintSystem.GetInstance().OnRedPointRoleInvoke += OnRedPointRoleInvoke;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        SocialEnemyHintSystem.GetInstance().OnRedPointRoleInvoke -= OnRedPointRoleInvoke;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Arrow":
                m_ArrowToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnArrowClick;
                break;
            case "Wanted":
                UIEventListener.Get(widget.widgetGo).onClick = OnWantedClick;
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Career":
                m_Carear = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Score":
                m_Score = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                m_Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Point":
                m_Point = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Clearing the red point fires the hint system's event, so every subscribed row refreshes its
    /// marker, not only this one.
    /// </summary>
    private void OnArrowClick(GameObject pObj)
    {
        InvokeItemEvent(0);
        SocialEnemyHintSystem.GetInstance().RemovePoint(m_pEnemyItem.id);
        // Sums the local positions of the button and three ancestors and shifts 200 right; e.g.
        // (10,0), (0,-50), (100,0) and (0,20) give (310,-30,0). The button must sit at least three
        // levels deep, or a parent lookup is null.
        PlayerOperationInfo.GetInstance().SetInfo(m_pEnemyItem, pObj.transform.localPosition + pObj.transform.parent.localPosition + pObj.transform.parent.parent.localPosition + pObj.transform.parent.parent.parent.localPosition + Vector3.right * 200);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
    }

    private void OnWantedClick(GameObject pObj)
    {
        InvokeItemEvent(0);
        SocialEnemyHintSystem.GetInstance().RemovePoint(m_pEnemyItem.id);
        //悬赏
        C1221_EnemyHuntReqMessage pEnemyHuntMsg = new C1221_EnemyHuntReqMessage();
        // The request is built for message 1221 with this enemy's id and type 0.
        Notification note = GameServerHelper.GetInstance().GetMessage(1221);
        pEnemyHuntMsg.enemyId = m_pEnemyItem.id;
        pEnemyHuntMsg.type = 0;
        note.SetData(pEnemyHuntMsg);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    private void OnRedPointRoleInvoke()
    {
        m_Point.SetActive(SocialEnemyHintSystem.GetInstance().mRedPointRoleList.Contains(m_pEnemyItem.id));
    }

    /// <summary>
    /// Called each time the row is bound to an enemy; since rows are reused, the arrow toggle is
    /// reset and the marker recomputed for the new id at the end.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        m_pEnemyItem = content as EnemyBaseItem;
        m_Name.text = m_pEnemyItem.name;
        m_Level.text = m_pEnemyItem.level.ToString();
        m_Score.text = m_pEnemyItem.battleScore.ToString();
        m_Icon.gameObject.SetActive(true);
        CommonTools.SetCareerHead(m_Icon, m_pEnemyItem.career, m_pEnemyItem.headIcon);
        if (photoPrefab == null)
        {
            photoPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
        }
        //只有当万一有为空的情况 再加载
        if (photoTexture == null)
        {
            photoTexture = NGUITools.AddChild(m_Icon.transform.parent.gameObject, photoPrefab).GetComponent<AvatarComponent>();
        }
        // When the photo fails, the career head set active above stays visible; on success the
        // photo covers it at 75x75, one depth higher.
        photoTexture.DateSet(m_pEnemyItem.id.ToString(),
        isSuccess =>
        {
            if (isSuccess)
            {
                m_Icon.gameObject.SetActive(false);
                photoTexture.gameObject.SetActive(true);
                photoTexture.SetSize(75, 75).SetDepth(m_Icon.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                photoTexture.gameObject.SetActive(false);
            }
        }
        );
        CommonTools.SetCareerIcon(m_Carear, m_pEnemyItem.career);
        m_ArrowToggle.value = false;

        OnRedPointRoleInvoke();
    }
}
