/*
 * Shows a strength-improvement panel. OnStart fills the current and recommended battle score, a
 * grade sprite and one button per category from a C1555 response, then requests C1556 details for
 * the preselected or first category. RefreshDetail takes such a detail response, fills the content
 * list, scrolls it to the start and checks the matching category button. OnOpenComplete and
 * RefreshDetail also attach new-player guide steps to specific buttons. The category and content
 * containers get their prefabs in OnPostWidgetAssemble, which OnStart relies on.
 */
using System;
using ProtoStrong;
using Albenor.Commons.Network;
using UnityEngine;
using System.Collections;

public class ImproveSelfUI : ASteinUIBase
{
    /// <summary>
    /// Indexed directly by the response grade, so the grade must be 0 to 5. For example, grade 2
    /// picks the third name.
    /// </summary>
    string[] score_sprite = new string[] { "tg_bq_pt", "tg_bq_lh", "tg_bq_yx", "tg_bq_wm", "tg_bq_cs", "tg_bq_df" };

    private UILabel m_CurFightScore;//当前战斗力UI
    private UISprite m_ScoreSprite;//评分
    private UILabel m_NeedFightScore;//推荐战斗力UI
    private GameObject m_Close;//关闭按钮
    private ContainerWidget m_BtnContainer;
    private ContainerWidget m_ContantContainer;
    /// <summary>
    /// Set from each detail response. CloseSelf refuses to close while it is 1.
    /// </summary>
    private int mCategoryId;//当前分类ID

    public ImproveSelfUI()
    {

    }

    public override void OnStart(object param = null)
    {
        var data = param as C1555_StrongPanelRespMessage;
        // The current score comes from the role's attribute 18, not from the response.
        m_CurFightScore.text = RoleCharacter.GetInstance().GetAtt(18).ToString();
        m_NeedFightScore.text = data.recommendBattleScore.ToString();
        m_BtnContainer.SetContents(data.categoryList.ToArray());
        m_BtnContainer.container.Reposition();
        // MakePixelPerfect resizes the sprite to the size of the newly chosen sprite.
        m_ScoreSprite.spriteName = score_sprite[data.grade];
        m_ScoreSprite.MakePixelPerfect();

        // Details are only requested when at least one category exists. A selectCategoryId above
        // zero wins; otherwise the first category's id is used. RefreshDetail takes the matching
        // response type.
        if (data.categoryList.Count > 0)
        {
            var reqMsg = new C1556_StrongCategoryDetailReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(1556);
            if (data.selectCategoryId > 0)
                reqMsg.categoryId = data.selectCategoryId;
            else
                reqMsg.categoryId = data.categoryList[0].categoryId;
            msg.SetData<C1556_StrongCategoryDetailReqMessage>(reqMsg);
            GameServerHelper.GetInstance().SendMessage(msg);
        }    
	}

    public override void OnOpenBegin()
    {
   
   
   
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        CheckTaskImproveCopyGuide();//进阶攻略新手引导
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            // Prefabs are attached as each container is assembled, so later SetContents calls can
            // build the button and content items.
            case "BtnContainer":
                m_BtnContainer = widget as ContainerWidget;
                ImproveSelfButtonItem btnItem = Module.LoadGameObject("ImproveSelfBtn")
                    .EnsureComponent<ImproveSelfButtonItem>();
                m_BtnContainer.SetPrefab(btnItem);
                break;
            case "ContantContainer":
                m_ContantContainer = widget as ContainerWidget;
                ImproveSelfContantItem atentItem = Module.LoadGameObject("ImproveSelfContant")
                    .EnsureComponent<ImproveSelfContantItem>();
                m_ContantContainer.SetPrefab(atentItem);
                break;
            case "Score":
                m_ScoreSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "CurFight":
                m_CurFightScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NeedFight":
                m_NeedFightScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CloseButton":
                m_Close = widget.widgetGo;
                // The close button calls SelfClose directly, bypassing the category check in
                // CloseSelf.
                UIEventListener.Get(m_Close).onClick = OnCloseClick;
                break;
        }
    }

    private void OnCloseClick(GameObject pObj)
    {
        this.SelfClose();
    }
	
	public override void OnStop(object param = null)
    {
		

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

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.WEAK_MID;
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // After closing, if the player-guide module is open it is called with function 1 and a
        // null argument.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1, null);
        }
    }

    //关闭自身界面
    public void CloseSelf()
    {
        // A category id of 1 blocks this close path only.
        if (mCategoryId == 1)return;
        this.SelfClose();
    }

    //刷新详细面板
    public void RefreshDetail(C1556_StrongCategoryDetailRespMessage msg)
    {
        // Stores the category, then rebuilds the content rows from the response items.
        mCategoryId = msg.categoryId;
        m_ContantContainer.SetContents(msg.itemList.ToArray());
        m_ContantContainer.container.Reposition();
        // Resets the parent scroll view's drag amount to 0,0, so the new list is shown from its
        // start.
        m_ContantContainer.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        ImproveSelfButtonItem[] temp = m_BtnContainer.widgetGo.GetComponentsInChildren<ImproveSelfButtonItem>();
        // Checks the toggle of the first button whose category matches the response.
        for (int i = 0; i < temp.Length; i++)
        {
            if (temp[i].m_pItemData.categoryId == msg.categoryId)
            {
                temp[i].m_pBtn.GetComponent<UIToggle>().value = true;
                break;
            }
        }
        NewGuideEvent(msg.categoryId);
        CheckTaskImproveCopyGuide2();//进阶攻略新手引导2
    }


    #region newguide

    private void CheckTaskImproveCopyGuide()
    {
        // While guide 10042 step 2 is open, the guide is attached to the category-3 button, and
        // its callback clicks that button. The id is compared as text.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10042, 2))
        {
            for (int i = 0; i < m_BtnContainer.container.Count; i++)
            {
                ImproveSelfButtonItem hero = m_BtnContainer.container.GetItem(i) as ImproveSelfButtonItem;
                if (hero != null && hero.GetData() != null)
                {
                    if ((hero.GetData() as StrongCategoryItem).categoryId.ToString().Equals("3"))
                    {
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(hero.m_pBtn, () =>
                        {
                            hero.OnBtnClick(null);
                        }, 10042, 2);

                        break;
                    }
                }
            }
        }
    }

    private void CheckTaskImproveCopyGuide2()
    {
        // Runs only once step 2 is closed and step 3 is open. The target row is the one whose goId
        // text equals that guide step's value.
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(10042, 2) && PlayerGuideManager.GetInstance().GuideIsOpen(10042, 3))
        {
            for (int i = 0; i < m_ContantContainer.container.Count; i++)
            {
                ImproveSelfContantItem hero = m_ContantContainer.container.GetItem(i) as ImproveSelfContantItem;
                if (hero != null && hero.GetData() != null)
                {
                    if ((hero.GetData() as StrongItemItem).goId.ToString().Equals(PlayerGuideManager.GetInstance().GetPlayerGuide(10042, 3).value))
                    {
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(hero.m_pGoto, () =>
                        {
                            hero.OnGoToClick(null);
                        }, 10042, 3);
                        break;
                    }
                }
            }
        }
    }

    private void NewGuideEvent(int categoryId)
    {
        // Only category 2 with guide 2039 step 2 open starts the delayed hook.
        if (categoryId == 2 && PlayerGuideManager.GetInstance().GuideIsOpen(2039, 2))
        {
            StartCoroutine(DelayGuideAction());
        }
    }

    private IEnumerator DelayGuideAction()
    {
        // After half a second, finds the content row with itemId 2 and attaches guide 2039 step 2
        // to its goto button, using the row's GuideAction.
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < m_ContantContainer.container.Count; i++)
        {
            ImproveSelfContantItem hero = m_ContantContainer.container.GetItem(i) as ImproveSelfContantItem;
            if ((hero.GetData() as StrongItemItem).itemId == 2)
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(hero.m_pGoto, hero.GuideAction, 2039, 2);
                break;
            }
        }
    }

    #endregion
}
