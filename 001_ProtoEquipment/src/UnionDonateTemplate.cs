/*
 * Shows one guild donation option in a list cell and sends the donation request when it is
 * clicked. OnPostWidgetAssemble binds the child labels and icon by GameObject name as the cell is
 * built. SetContentImpl stores the GuildDonateItem and fills those widgets. OnDonateClick reads
 * the stored item's type, so content must be set before the cell can be clicked.
 */
using UnityEngine;

public class UnionDonateTemplate : ASUIItemBase
{
    private UILabel donateName;
    private UILabel donateValue;
    private UILabel unionExp;
    private UILabel unionReward;
    private UILabel costNum;
    private UIIcon costIcon;

    private ProtoGuild.GuildDonateItem donateItem;

    public UnionDonateTemplate() { }

    /// <summary>
    /// Called once per child widget; the GameObject name picks the field, so a renamed child in the
    /// prefab leaves its field null and SetContentImpl would then fail on it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "donateName":
                donateName = (widget as SUILableWidget).lable;
                break;
            case "donateValue":
                donateValue = (widget as SUILableWidget).lable;
                break;
            case "unionExp":
                unionExp = (widget as SUILableWidget).lable;
                break;
            case "unionReward":
                unionReward = (widget as SUILableWidget).lable;
                break;
            case "costNum":
                costNum = (widget as SUILableWidget).lable;
                break;
            case "costIcon":
                costIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }
    }

    /// <summary>
    /// Null content only logs and returns, which leaves the cell showing whatever it held before;
    /// any other content is expected to be a GuildDonateItem.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        // Kept in _itemData as well as donateItem so the base class sees the same content.
        this._itemData = content;
        donateItem = content as ProtoGuild.GuildDonateItem;

        donateName.text = donateItem.name;
        // Each reward is shown as "+  " plus the value, so a donate of 50 reads "+  50".
        donateValue.text = "+  " + donateItem.donate;        
        unionExp.text = "+  " + donateItem.exp;
        unionReward.text = "+  " + donateItem.funds;

        costIcon.IconID = CommonTools.GetTokenTypeIcon(donateItem.token.type);
        // The cost count gets an "x" prefix, so a token num of 20 shows "x20".
        costNum.text = "x" + donateItem.token.num;
    }

    /// <summary>
    /// The numeric id passed to GetMessage matches the C1710 request class; the request carries
    /// only the type of the donation this cell shows.
    /// </summary>
    public void OnDonateClick()
    {
        ProtoGuild.C1710_GuildDonateReqMessage call = new ProtoGuild.C1710_GuildDonateReqMessage();
        Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(1710);
        call.type = donateItem.type;
        message.SetData<ProtoGuild.C1710_GuildDonateReqMessage>(call);
        GameServerHelper.GetInstance().SendMessage(message);

        // After sending, the union module records id as its donateType.
        UnionModule module = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineUnion.MODULE_ID) as UnionModule;
        module.donateType = id;
    }
}
