/*
 * Help page that shows a title, a scrollable description and a row of goods cells, all taken from
 * a HelpData passed when the page opens. OnStart only stores the data, and OnOpenComplete fills
 * the widgets. OnEnable finds the scroll panel and resets it each time the object is enabled, and
 * OnOpenComplete uses that panel afterwards.
 */
using UnityEngine;
using Albenor;
using ProtoBase;



/// <summary>
/// 道具帮助界面
/// </summary>
public class HelpGoodsUI : ASteinUIBase
{
   

    private GameObject plane;

    private UILabel des;

    private UILabel title;

    private ContainerWidget mContain;

    private HelpData data;

    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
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
        // The panel at path "Bg/Content" is looked up on every enable, and its scroll view
        // position is reset.
        plane = transform.Find("Bg/Content").gameObject;
        plane.GetComponent<UIScrollView>().ResetPosition();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // The cell prefab is loaded by the "GOODS_ITEM" key with a HelpGoods component ensured on
        // it.
        HelpGoods helpGoods = Module.LoadGameObject("GOODS_ITEM").EnsureComponent<HelpGoods>();
        mContain.SetPrefab(helpGoods);
    }
    
    public override void OnStart(object param = null)
    {
        data = param as HelpData;
    }



    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        title.text = data.getTitle();

        // The label's local position is saved before the text changes and restored after, so new
        // text cannot shift it. The scroll view is then reset to fit the new text.
        Vector3 lastPos = des.transform.localPosition;
        des.text = CommonTools.General_Black + data.getDes();
        des.transform.localPosition = lastPos;
        plane.GetComponent<UIScrollView>().ResetPosition();
        
        // Requires a goods list set through setGoods, because the lottery-rule HelpData
        // constructor leaves it unset.
        mContain.SetContents(data.getGoods().ToArray());
        mContain.container.Reposition();
 
    }

    public void CloseHelp()
    {
        this.SelfClose();
    }

    #region widget 装配
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                title = (widget as SUILableWidget).lable;
                break;
            case "Des":
                des = (widget as SUILableWidget).lable;
                break;
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
        }
       
    }
    #endregion

}
