/*
 * Help page with a title, a scrollable description that may contain links, and an optional button
 * that opens a web page. OnPostWidgetAssemble filters widgets first by type (label or button) and
 * then by name. OnStart fills everything from the HelpData param. Both the button and a tapped
 * link open URLs through SDKConnecterRoot's web view.
 */
using UnityEngine;
using Albenor;
using System;
using Albenor.Commons.Network;
using ProtoBase;
using ProtoLottery;
/// <summary>
/// 帮助界面
/// </summary>
public class HelpUI : ASteinUIBase
{
    private GameObject plane;

    private UILabel des;

    private UILabel title;

    private GameObject mBtn;

    private UILabel mBtnLabel;
    private HelpData data;

    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_UPON_MAIN;
        }
    }

    public override string Displayer
    {
        get
        {
            return UIDisplayer.Main;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }
    public override void OnStop(object param = null)
    {

    }

    void OnEnable()
    {
        // OnEnable and OnStart both find the panel lazily, so whichever runs first caches it and
        // the other reuses it.
        if (plane == null)
        {
            plane = transform.Find("Bg/Content").gameObject;
        }
        plane.GetComponent<UIScrollView>().ResetPosition();
    }
    public override void OnStart(object param = null)
    {
        data = param as HelpData;
        title.text = data.getTitle();

        // The button is hidden when btnLabel is null or empty, but its label text is still
        // assigned.
        mBtn.SetActive(!string.IsNullOrEmpty(data.btnLabel));

        mBtnLabel.text = data.btnLabel;
        // The description label's position is kept across the text change, then the scroll view is
        // reset to fit the new content.
        Vector3 lastPos = des.transform.localPosition;
        des.text = CommonTools.General_Black+ data.getDes();
        des.transform.localPosition = lastPos;

        if (plane == null)
        {
            plane = transform.Find("Bg/Content").gameObject;
        }
        plane.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }



    #region widget 装配
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // A widget is matched by name only within its type. For example, "BtnLabel" is found only
        // when it is a Button widget, and "Des" only when it is a Label widget.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "Title":
                        title = (widget as SUILableWidget).lable;
                        break;
                    case "Des":
                        des = (widget as SUILableWidget).lable;

                        // Taps on the description go to OnLabelClick so that links inside the text
                        // can be followed.
                        UIEventListener.Get(widget.widgetGo).onClick = OnLabelClick;
                        break;
                }  
                break;
            case SteinUIWidgetType.Button:
                switch(widget.widgetGo.name)
                {
                    case "Btn":
                        mBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = OnBtnClick;
                        break;
                    case "BtnLabel":
                        mBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;


        }
    }
    #endregion

    private void OnBtnClick(GameObject pObj)
    {
        // A null or empty btnUrl makes the button do nothing.
        if (!string.IsNullOrEmpty(data.btnUrl))
        {
            SDKConnecterRoot.CallSDKWebView(data.btnUrl);
        } 
    }

    private void OnLabelClick(GameObject pObj)
    {
        // Looks up a link in the description under the world point of UICamera's last hit. A tap
        // outside any link yields no URL, and nothing opens.
        String url = des.GetUrlAtPosition(UICamera.lastHit.point);
        if (!String.IsNullOrEmpty(url))  
        { 
            SDKConnecterRoot.CallSDKWebView(url);
        }
    }

    public void CloseHelp()
    {
        this.SelfClose();
    }
}
