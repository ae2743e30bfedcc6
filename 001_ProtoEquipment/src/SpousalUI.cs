/*
 * Spousal screen showing two sides, male and female, each with an icon, name and level, plus place
 * and time labels and a grid of entries. OnPostWidgetAssemble binds every widget by object name.
 * OnStart lays out the grid. OnStop cancels any pending async result and clears the grid.
 * UpdateHead shows a career-based head at once, then swaps in a custom avatar frame if the async
 * load of it succeeds.
 */
using System;
using UnityEngine;
using Albenor.Commons;
using ProtoMarry;
using Albenor.Commons.Asynchronous;
public class SpousalUI : ASteinUIBase
{
    #region member;
    UIIcon m_MaleIcon;
    UIIcon m_FemaleIcon;

    UILabel m_MaleName;
    UILabel m_MaleLvl;

    UILabel m_FemaleName;
    UILabel m_FemaleLvl;

    UILabel m_Place;
    UILabel m_Time;

    GameObject m_PlayList, m_Open, m_Give;
    ContainerWidget m_Grid;
  
    /// <summary>
    /// These avatar components sit beside the plain career icons. They draw the custom head frame
    /// on top of an icon when one loads.
    /// </summary>
    AvatarComponent m_MaleIcon1, m_FemaleIcon1;//自定义头像框架的头像

    /// <summary>
    /// This is the only pending async operation OnStop knows to cancel. It stays null unless
    /// something assigns it.
    /// </summary>
    Albenor.Commons.Asynchronous.IAsyncResult result;
    #endregion
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "MaleIcon":
                m_MaleIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "FemaleIcon":
                m_FemaleIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "MaleName":
                m_MaleName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MaleLvl":
                m_MaleLvl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FemaleName":
                m_FemaleName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FemaleLvl":
                m_FemaleLvl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Place":
                m_Place = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Time = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "PlayList":
                m_PlayList = widget.widgetGo;
                break;
            case "Open":
                m_Open = widget.widgetGo;
                break;
            case "Give":
                m_Give = widget.widgetGo;
                break;

            case "Grid":
                m_Grid = widget as ContainerWidget;
                break;

        }

    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStart(object param = null)
    {
        SetItemList();
    }
    public void SetItemList()
    {
       

        // Repositioning the grid container lays out whatever entries it holds when the screen
        // starts.
        m_Grid.container.Reposition();
    }


    #region 设置头像
    public void UpdateHead(AvatarComponent roleIcon, UIIcon ic, int id, string icid, int headIcon)
    {
        // With no avatar passed in, the circular head container prefab is loaded from Resources
        // and added as a sibling of the icon. That way it shares the icon's parent layout.
        if (roleIcon == null)
        {
            GameObject prefab = (GameObject)Resources.Load("UI/Mask/HeadContainer_circle");
            roleIcon = NGUITools.AddChild(ic.transform.parent.gameObject, prefab).GetComponent<AvatarComponent>();
        }
        ic.gameObject.SetActive(true);
        // The career head is shown first, as a fallback, while the custom avatar loads.
        CommonTools.SetCareerHead(ic, id, headIcon);
        roleIcon.DateSet(icid, (bool isSuccess) =>
        {
            // On success the career icon is hidden and the 80x80 avatar is drawn one depth above
            // the icon's widget. On failure only the avatar is hidden, so the career head stays
            // visible.
            if (isSuccess == true)
            {
                ic.gameObject.SetActive(false);
                roleIcon.gameObject.SetActive(true);
                roleIcon.SetSize(80, 80).SetDepth(ic.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);

            }
        });

    }
    #endregion
    public void OnClickClose()
    {
        SelfClose();
    }
    public override void OnStop(object param = null)
    {
        // Cancelling stops a pending async result from completing after the screen has stopped.
        // The grid is then emptied for the next opening.
        if (result != null)
        {
            result.Cancel();
        }
        m_Grid.container.Clear();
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

}
