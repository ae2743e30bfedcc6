/*
 * Shows an almanac panel of up to three entries from a C0700_AlmanacPanelRespMessage, each with an
 * icon, title and description, and hides other UI while it is open. The slot lists are filled
 * during widget assembly in the order the widgets arrive. Slot i therefore lines up with message
 * item i only when Icon1, Icon2 and Icon3 (and the matching titles and descriptions) arrive in
 * that order. Clicking an icon maps its name to an index and opens a detail popup that grows from
 * 0.1 scale. The popup's button sends request 4001 for that entry's activity and closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Albenor.Commons.Network;


public class HuangYeMainUI : ASteinUIBase
{
    /// <summary>
    /// Filled by OnPostWidgetAssemble in widget arrival order; OnStart indexes mTittles and mDescs
    /// by the same index as mIcons.
    /// </summary>
    private List<UIIcon> mIcons = new List<UIIcon>();
    private List<UILabel> mTittles = new List<UILabel>();
    private List<UILabel> mDescs = new List<UILabel>();

    /// <summary>
    /// Index of the entry shown in the detail popup, -1 for none; reset on every start and every
    /// icon click.
    /// </summary>
    private int mCurSelect = -1;
    /// <summary>
    /// Message from OnStart; both click handlers read entries from it using mCurSelect.
    /// </summary>
    private ProtoAlmanac.C0700_AlmanacPanelRespMessage mHuangYeMsg = null;

    private GameObject mInfo;
    private UILabel mInfoTittle;
    private UILabel mInfoTime;
    private UILabel mInfoPlayer;
    private UILabel mInfoDesc;
    private GameObject mInfoBtn;

    #region ASteinUIBase
    #region 	Properties

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.FADE; }
    }
    public override bool FullScreen
    {
        get { return true; }
    }
    #endregion
    #region ISteinUIBase

    #region 				Methods

    public override void OnStart(object param = null)
    {
        mCurSelect = -1;
        mHuangYeMsg = param as ProtoAlmanac.C0700_AlmanacPanelRespMessage;
        // Loops over the bound icons; slots past the message's item count keep whatever they
        // showed before.
        for (int i = 0; i < mIcons.Count; i++)
        {
            if (i < mHuangYeMsg.almanacItem.Count)
            {
                mIcons[i].IconID = mHuangYeMsg.almanacItem[i].imageId;
                mTittles[i].text = mHuangYeMsg.almanacItem[i].activeName;
                mDescs[i].text = mHuangYeMsg.almanacItem[i].content;
            }
        }

        // The detail popup starts hidden on every start.
        mInfo.SetActive(false);
    }

    public override void OnOpenBegin()
    {
        // Other UI is hidden on open and restored in OnStop.
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
    }
    #endregion
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType tmpWidgetType = widget.Type;
        // Only GameObject widgets are bound; other widget types return early.
        switch (tmpWidgetType)
        {
            case SteinUIWidgetType.GameObejectWidget:
                {
                    switch (widget.widgetGo.name)
                    {
                        case "CloseButton":
                            {
                                UIEventListener.Get(widget.widgetGo).onClick = OnClickCloseBtn;
                            }
                            break;
                        // The three icons share one click handler, which tells them apart by name.
                        case "Icon1":
                        case "Icon2":
                        case "Icon3":
                            {
                                mIcons.Add(widget.widgetGo.GetComponent<UIIcon>());
                                UIEventListener.Get(widget.widgetGo).onClick = OnClickIconBtn;
                            }
                            break;
                        case "Tittle1":
                        case "Tittle2":
                        case "Tittle3":
                            {
                                mTittles.Add(widget.widgetGo.GetComponent<UILabel>());
                            }
                            break;
                        case "Desc1":
                        case "Desc2":
                        case "Desc3":
                             {
                                mDescs.Add(widget.widgetGo.GetComponent<UILabel>());
                            }
                            break;
                        case "Info":
                            {
                                mInfo = widget.widgetGo;
                            }
                            break;
                        case "InfoTittle":
                            {
                                mInfoTittle = widget.widgetGo.GetComponent<UILabel>();
                            }
                            break;
                        case "InfoTime":
                            {
                                mInfoTime = widget.widgetGo.GetComponent<UILabel>();
                            }
                            break;
                        case "InfoPlayer":
                            {
                                mInfoPlayer = widget.widgetGo.GetComponent<UILabel>();
                            }
                            break;
                        case "InfoInfo":
                            {
                                mInfoDesc = widget.widgetGo.GetComponent<UILabel>();
                            }
                            break;
                        case "InfoBtn":
                            {
                                mInfoBtn = widget.widgetGo;
                                UIEventListener.Get(widget.widgetGo).onClick = OnClickInfoBtn;
                            }
                            break;
                        // Clicking the popup background only hides the popup and leaves mCurSelect
                        // as it is.
                        case "InfoBg":
                            {
                                UIEventListener.Get(widget.widgetGo).onClick = OnClickInfoClose;
                            }
                            break;
                        default:
                            return;
                    }
                    break;
                }
            default:
                return;
        }
    }
    #endregion
    #endregion
    #region  CallBacks
    private void OnClickCloseBtn(GameObject pObj)
    {
        SelfClose();
    }

    private void OnClickInfoClose(GameObject pObj)
    {
        mInfo.SetActive(false);
    }

    private void OnClickIconBtn(GameObject pObj)
    {
        mCurSelect = -1;
        switch (pObj.name)
        {
            case "Icon1":
                {
                    mCurSelect = 0;
                }
                break;
            case "Icon2":
                {
                    mCurSelect = 1;
                }
                break;
            case "Icon3":
                {
                    mCurSelect = 2;
                }
                break;
        }

        // The popup opens only for an index within the message's items. An unknown name leaves
        // mCurSelect at -1, and a slot past the item count keeps its index but does not open the
        // popup.
        if (mCurSelect >= 0&&mCurSelect < mHuangYeMsg.almanacItem.Count)
        {
            ProtoAlmanac.AlmanacItem tmpAlmanac = mHuangYeMsg.almanacItem[mCurSelect];

            mInfo.SetActive(true);
            mInfoTittle.text = tmpAlmanac.activeName;
            mInfoTime.text = tmpAlmanac.startDate + "-" + tmpAlmanac.endDate;
            mInfoDesc.text = tmpAlmanac.activeDetail;
            // The detail button shows only when the entry's showButton is set.
            mInfoBtn.SetActive(tmpAlmanac.showButton);

            // The popup is shrunk to 0.1 scale and then grown to full size over 0.15 seconds by
            // iTween.
            mInfo.transform.localScale = Vector3.one * 0.1f;
            iTween.ScaleTo(mInfo.gameObject, iTween.Hash("target", mInfo.gameObject, "scale", Vector3.one, "time", 0.15f));
        }

    }

    private void OnClickInfoBtn(GameObject pObj)
    {
        // Re-checks the index because mCurSelect can be -1 or past the items; the panel closes
        // whether or not a request was sent.
        if (mCurSelect >= 0 && mCurSelect < mHuangYeMsg.almanacItem.Count)
        {
            ProtoAlmanac.AlmanacItem tmpAlmanac = mHuangYeMsg.almanacItem[mCurSelect];
            ProtoActivity.C4001_ActivityInfoReqMessage tmpInfoMsg = new ProtoActivity.C4001_ActivityInfoReqMessage();
            tmpInfoMsg.id = tmpAlmanac.activeId;
            Notification tmpNotification = GameServerHelper.GetInstance().GetMessage(4001);
            tmpNotification.SetData(tmpInfoMsg);
            GameServerHelper.GetInstance().SendMessage(tmpNotification);
        }

        SelfClose();
    }
    #endregion
}
