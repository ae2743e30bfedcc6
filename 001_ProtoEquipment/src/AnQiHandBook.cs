/*
 * Shows the collection bonus panel from a C0838_AnqiCollectPanelRespMessage. When there are no
 * attribute entries it shows the open object; otherwise it writes each attribute into numbered
 * children of the nature object.
 */
using UnityEngine;
using ProtoAnqi;
using static XBActorCommon;
public class AnQiHandBook : ASteinUIBase
{
    GameObject mFuShenSkill;
    GameObject mopen;

    C0838_AnqiCollectPanelRespMessage pmsg;

    #region Widget回调
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "nature":
                {
                    mFuShenSkill = widget.widgetGo;
                    break;
                }

      
            case "Close":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                    break;
                }
            case "open":
                {
                    mopen = widget.widgetGo;
                    break;
                }
        }
    }
    #endregion

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    #region Public methods

    public void OnClickClose(GameObject pObj)
    {
        SelfClose();
    }

    #endregion

    /// <summary>
    /// A null or empty attrItems shows mopen and stops. Otherwise entry i fills the child named
    /// i.ToString(), such as "0" and "1", so the prefab needs one child per entry. Each child's
    /// name label comes from PropertyDefine, and its nested "Label" gets the value as an NGUI
    /// colour tag followed by "+value". Children past the entry count are not touched here.
    /// </summary>
    public override void OnStart(object param = null)
    {
        pmsg = param as C0838_AnqiCollectPanelRespMessage;
        if (pmsg.attrItems == null || pmsg.attrItems.Count ==0)
        {
            mopen.SetActive(true);
            return;
        }
        mopen.SetActive(false);
        for (int i = 0; i < pmsg.attrItems.Count; i++)
        {
           
            mFuShenSkill.transform.Find(i.ToString()).gameObject.SetActive(true);
            UILabel mTxName = mFuShenSkill.transform.Find(i.ToString()).GetComponent<UILabel>();
            UILabel mTxNum = mTxName.transform.Find("Label").GetComponent<UILabel>();
            mTxName.text = PropertyDefine.GetAttName(pmsg.attrItems[i].attriType);
            mTxNum.text ="[2AC538]"+ "+" + pmsg.attrItems[i].attriValue;
        }
       
    }

    public override void OnOpenBegin()
    {
    }
}
