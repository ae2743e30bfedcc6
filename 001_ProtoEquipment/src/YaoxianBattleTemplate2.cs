/*
 * Fills one row of the token list with the token's name and a state label: green with one
 * localized string when the token is held, and yellow with another when it is not.
 */
using ProtoAncientWorld;
using UnityEngine;

public class YaoxianBattleTemplate2 : ASUIItemBase {

    private UILabel mNameLabel;
    private UILabel mStateLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Name":
                this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "State":
                this.mStateLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl( object content )
    {
        AncientWorldTokenItem data = content as AncientWorldTokenItem;
        mNameLabel.text = data.tokenName;
        mStateLabel.text = (data.haveToken? "[00ff00]" : "[ffff00]") + ManualLangCommon.GetString(data.haveToken? 240040 : 240041);
    }
}
