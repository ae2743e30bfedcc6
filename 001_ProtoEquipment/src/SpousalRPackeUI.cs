/*
 * Red packet panel that keeps a chosen money value and a chosen count. Clicking a money or number
 * button stores that value, parsed from the clicked object's name. OnPostWidgetAssemble binds the
 * money, amount, confirm and count-label widgets by name, and OnStart calls SetMoney and
 * SetNumber.
 */
using UnityEngine;
public class SpousalRPackeUI : ASteinUIBase
{
    #region member;
    /// <summary>
    /// monny and num hold the latest picks from OnSetMoneyClik and OnSetNumberClik. Both start at
    /// 0.
    /// </summary>
    int monny = 0;
    int num = 0;
    UILabel m_NumLaber;
    GameObject m_Money, m_Amount, m_Yes;
    #endregion
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Money":
                m_Money = widget.widgetGo;
                break;
            case "Amount":
                m_Amount = widget.widgetGo;
                break;
            case "Yes":
                m_Yes = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnSetOKClik;
                break;

            case "NumLaber":
                m_NumLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
        }

    }
    private void OnSetOKClik(GameObject go)
    {
      

    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStart(object param = null)
    {
        SetMoney();
        SetNumber();
    }
    public void SetMoney()
    {
        
    }
    public void OnSetMoneyClik(GameObject go)
    {
        // The button's object name must be a plain integer such as "100". Any other name makes
        // int.Parse throw a FormatException, and monny then keeps its old value.
        monny = int.Parse(go.name);
    }
    public void SetNumber()
    {
        
    }
    public void OnSetNumberClik(GameObject go)
    {
        // Works the same way as OnSetMoneyClik: a button named "5" sets num to 5.
        num = int.Parse(go.name);
    }
    public void OnClickClose()
    {
        SelfClose();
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
